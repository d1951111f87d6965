/*
 * Reads and writes .ghs project files, which hold a ProjectInfo serialized to XML, then
 * DES-encrypted and stored as Base64 text. Saving runs Set to write the plain XML and then
 * EncryptFile to overwrite that same path with the encrypted text. Loading runs
 * DecryptFileToString, then Get, then ProjectInfo.VersionConvert. Every call shares the static
 * SecretKey and a fixed IV. Floor templates (.ghst) are stored as plain XML under Files\Templet,
 * and CopyFloor and CopyUnit deep-copy objects by round-tripping them through a temporary XML
 * file; the user-permission DataTable is stored encrypted in the same way as projects.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml.Serialization;
using System.IO;
using System.Windows.Forms;//应用application的运行路径
using System.Security.Cryptography;//引入 DES 密钥加密解密
using VALVAFEN.Draw;
using VALVAFEN.Room;
using VALVAFEN.Common;//存放PublicClass，里面有路径文件判断
using VALVAFEN.ACSystem;              //放类
using System.Drawing;//应用 Image类
using System.Xml;
using GarsaLin.Common;

namespace VALVAFEN.Project
{
    /// <summary>
    /// Every member is static, and the only shared state is SecretKey, so files written by one
    /// method can be read by any other method here.
    /// </summary>
    public class FileMag
    {


        /// <summary>
        /// Lets the user pick a .ghs file, then decrypts and deserializes it only to collect its
        /// metadata, and uploads the file with that metadata as an XML description. Cancelling the
        /// dialog does nothing, and every exception is logged rather than returned, so the caller
        /// cannot tell whether an upload happened.
        /// </summary>
        public static void UpdateProject()
        {
            try
            {
                string errmsg1 = "选型文件(*.ghs)|*.ghs;||";//错误文件类型提示
                OpenFileDialog fd = new OpenFileDialog();//OpenFileDialog为打开文件窗体控件，fd为文件夹
                fd.Filter = errmsg1;//得到文件的类型
                fd.Multiselect = false;
                if (fd.ShowDialog() == DialogResult.OK)//如果你选定了文
                {
                    string file = fd.FileName;//选定了的文件
                    // A missing file returns silently here, while OpenProject() shows a message
                    // box in the same case.
                    if (!File.Exists(file))//如果文件存在
                    {
                        return;
                    }
                    // If decryption fails this yields null, Get then throws its generic exception,
                    // and the outer catch logs it, so no upload takes place.
                    string source = DecryptFileToString(file, SecretKey);
                    //反序列化为表单类型，并赋值到表单中
                    ProjectInfo project = Get<ProjectInfo>(source);
                    // Every load path here calls VersionConvert right after deserialization, so
                    // the fields read below come from the converted object.
                    project.VersionConvert();

                    string fileName = Path.GetFileNameWithoutExtension(file);//取出文件名
                    string fileExtension = Path.GetExtension(file);//取扩展名
                    // The record names the server folder "ProjectFiles" and keeps the extension of
                    // the chosen file; the file name without its extension becomes ProjectName
                    // below.
                    DranoRen.ServiceEntity.UploadFileData uploadRecord = new DranoRen.ServiceEntity.UploadFileData();
                    uploadRecord.FileFolder = "ProjectFiles";
                    uploadRecord.Extension = fileExtension;

                    //创建工程文件的数据   
                    DranoRen.ServiceEntity.ProjectData proData;
                    proData.UserName = DranoRen.ServiceFacade.UserBase.User.UserName;
                    proData.ServerProjectName = "";
                    proData.CompanyID = 0;
                    proData.ProjectName = fileName;
                    proData.CreatedTime = project.DateCreate;
                    proData.Street = project.OwnerStreet;
                    proData.Garden = "";
                    proData.Building = project.OwnerBuilding;
                    proData.RoomNum = project.OwnerRoomNum;
                    proData.OwnerName = project.OwnerName;
                    proData.OwnerTel = project.OwnerTel;
                    proData.OwnerAddress = project.OwnerAddr;
                    proData.OwnerEmail = project.OwnerEmail;
                    proData.SellerName = project.ThePerson.Name;
                    proData.SellerTel = project.SellTel;
                    proData.ArchStyle = "";
                    proData.LieCity = "";
                    proData.LieProvice = "";
                    proData.ETemperatureNeed = 0;
                    proData.EPowerType = 0;
                    proData.Generation = project.Generation;
                    proData.Corner = project.Corner;
                    proData.SyncIndex = project.SyncIndex;
                    proData.Corporation = project.Corporation;
                    proData.CorpDeclare = project.corpDeclare;
                    proData.UndoNum = project.UndoNum;
                    proData.IsDrawProject = project.IsDrawProject;
                    proData.FloorCount = project.AllFloor.Count;
                    proData.CheckStatus = project.CheckingMethod;
                    proData.ShowCondition = 0;
                    proData.ProjectGood = 0;
                    proData.GoodCount = project.GoodCount;
                    proData.TotalPrice = project.PriceAll;
                    //总面积与房间个数取自工程各系统的房间
                    int roomCount = 0;
                    double area = 0;
                    foreach (Floor floor in project.AllFloor)
                    {
                        roomCount += floor.AllRoomUnit.Count;
                        foreach (RoomUnit room in floor.AllRoomUnit)
                        {
                            area += room.Area;
                        }
                    }
                    proData.Area = area;
                    proData.RoomCount = roomCount.ToString();
                    proData.SubPrice = project.SubPrice;

                    // With an empty path and StringStream mode the provider serializes proData
                    // into memory, and the result is read back through XmlString for the upload
                    // record.
                    DranoRen.ServiceEntity.XmlConfigProvider<DranoRen.ServiceEntity.ProjectData> helper = new DranoRen.ServiceEntity.XmlConfigProvider<DranoRen.ServiceEntity.ProjectData>("", DranoRen.ServiceEntity.XmlResourceType.StringStream);
                    helper.SetConfig(proData);
                    uploadRecord.DataXML = helper.XmlString;
                    // The bytes uploaded are the file as it is on disk, so the server receives the
                    // encrypted text, not the decrypted XML.
                    uploadRecord.FileData = new FileStream(file, FileMode.Open, FileAccess.Read);
                    DranoRen.ServiceFacade.ServiceBase.Face.UploadFile(uploadRecord);
                }
            }
            catch (Exception ex)
            {
                Logger.Write("FileMag类中,打开工程文件时出现问题,UpdateProject()." + ex.ToString());
            }
        }
        /// <summary>
        /// mark 0 asks for a target through a save dialog, and any other value writes silently to
        /// the auto-save folder. The method returns false on cancel, on a serialization failure or
        /// on an exception, and true once serialization and encryption have both run.
        /// </summary>
        public static bool SaveProject(ProjectInfo project, int mark)
        {
            try
            {
                string errmsg1 = "(*.ghs)|*.ghs;";
                SaveFileDialog saveFileDialog1;
                string file;
                if (mark == 0)
                {
                    saveFileDialog1 = new SaveFileDialog();//创建一个SaveFileDialog类的新实例
                    saveFileDialog1.FileName = project.ProjectName;//工程文件的默认名
                    saveFileDialog1.Filter = errmsg1;//定义文件格式
                    //新建文本文档时的提示框的格式
                    if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                    {
                        //标记位==0时,拿出文件名,同时开始加密写入流
                        file = saveFileDialog1.FileName;
                       
                        //如果编码和序列化都正确, 写入文件及加密
                        if (!Set<ProjectInfo>(file, project))
                            return false;
                        // The order matters: Set must first put the plain XML on disk, because
                        // EncryptFile reads the file back and overwrites it in place.
                        EncryptFile(file, SecretKey);
                        // The saved path is recorded as the last used file only after a successful
                        // serialization.
                        ReserveInfo.ConfigHelperManager.setLastFiles(file);
                    }
                    else
                        return false;
                }
                else
                {
                    // Example: an auto-save path of "...\Auto" and ProjectName "Villa" give
                    // "...\Auto\Villa.ghs"; an existing file of that name is replaced because Set
                    // opens it with FileMode.Create.
                    file = AutoSaveSetting.Path + "\\" + project.ProjectName + ".ghs";
                    //如果编码和序列化都正确, 写入文件及加密
                    if (!Set<ProjectInfo>(file, project))
                        return false;
                    EncryptFile(file, SecretKey);
                    ReserveInfo.ConfigHelperManager.setLastFiles(file);
                }
                return true;
            }
            catch (Exception ex)
            {
                Logger.Write("FileMag类中,保存工程文件时出现问题,SaveProject()." + ex.ToString());
                return false;
            }
        }//保存工程到桌面上
        /// <summary>
        /// Does the same as the dialog branch of SaveProject: it returns false on cancel, on
        /// serialization failure or on an exception, and true after writing and encrypting.
        /// </summary>
        public static bool DownloadProject(ProjectInfo project)
        {
            try
            {
                string errmsg1 = "(*.ghs)|*.ghs;";

                SaveFileDialog saveFileDialog1 = new SaveFileDialog();//创建一个SaveFileDialog类的新实例
                saveFileDialog1.FileName = project.ProjectName;//工程文件的默认名
                saveFileDialog1.Filter = errmsg1;//定义文件格式
                    //新建文本文档时的提示框的格式
                    if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                    {
                        //标记位==0时,拿出文件名,同时开始加密写入流
                        string file = saveFileDialog1.FileName;

                        //如果编码和序列化都正确, 写入文件及加密
                        if (!Set<ProjectInfo>(file, project))
                            return false;
                        EncryptFile(file, SecretKey);
                        ReserveInfo.ConfigHelperManager.setLastFiles(file);
                        return true;
                    }

				return false;
            }
            catch (Exception ex)
            {
                Logger.Write("FileMag类中,保存工程文件时出现问题,SaveProject()." + ex.ToString());
                return false;
            }
        }//保存工程到桌面上
        /// <summary>
        /// 在指定的路径下保存工程
        /// </summary>
        /// <param name="project"></param>
        /// <param name="path"></param>
        public static void SaveProjectWithPath(ProjectInfo project, string path)
        {
            // Writes to the given path without a dialog; failures are only logged and the method
            // returns nothing, so the caller cannot detect them.
            try
            {
                string file = path;

                //如果编码和序列化都正确, 写入文件及加密
                if (!Set<ProjectInfo>(file, project))
                    return;
                EncryptFile(file, SecretKey);
                ReserveInfo.ConfigHelperManager.setLastFiles(file);
            }
            catch (Exception ex)
            {
                Logger.Write("FileMag类中,保存工程文件时出现问题,SaveProjectWithPath()." + ex.ToString());
            }
        }

        /// <summary>
        /// Shows an open dialog and returns the loaded project; the result is null on cancel, on a
        /// missing file or on any decrypt or deserialize failure, and those failures are logged.
        /// </summary>
        public static ProjectInfo OpenProject()
        {
            try
            {
                string errmsg1 = "(*.ghs)|*.ghs;||";//错误文件类型提示
                OpenFileDialog fd = new OpenFileDialog();//OpenFileDialog为打开文件窗体控件，fd为文件夹
                fd.Filter = errmsg1;//得到文件的类型
                fd.Multiselect = false;
                if (fd.ShowDialog() == DialogResult.OK)//如果你选定了文
                {
                    string file = fd.FileName;//选定了的文件
                    if (!File.Exists(file))//如果文件存在
                    {
                        // The localized text for key "31000" is used as the caption, with the file
                        // path as the message.
                        MessageBox.Show(file, VALVAFEN.Comm.Localization.GetShonMsg("31000"));
                        return null;
                    }
                    // The file is recorded as last used before it is decrypted, so a file that
                    // later fails to load is still recorded.
                    ReserveInfo.ConfigHelperManager.setLastFiles(file);

                    string source = DecryptFileToString(file, SecretKey);
                    //反序列化为表单类型，并赋值到表单中
                    ProjectInfo project = Get<ProjectInfo>(source);
                    project.VersionConvert();
                    return project;
                }
            }
            catch (Exception ex)
            {
                Logger.Write("FileMag类中,打开工程文件时出现问题,OpenProject()." + ex.ToString());
            }
            return null;
        }       //打开已有工程
        /// <summary>
        /// Does the same as the dialog overload, but a missing file returns null with no message
        /// box.
        /// </summary>
        public static ProjectInfo OpenProject(string strFile)
        {
            try
            {
                if (!File.Exists(strFile))//如果文件存在
                {
                    return null;
                }
                ReserveInfo.ConfigHelperManager.setLastFiles(strFile);

                string source = DecryptFileToString(strFile, SecretKey);
                //反序列化为表单类型，并赋值到表单中
                ProjectInfo project = Get<ProjectInfo>(source);
                project.VersionConvert();
                return project;
            }
            catch (Exception ex)
            {
                Logger.Write("FileMag类中,打开工程文件时出现问题,OpenProject()." + ex.ToString());
            }
            return null;
        }       //打开已有工程

        /// <summary>
        /// 判断并打开上次退出时的文档
        /// </summary>
        public static ProjectInfo OpenLastProject(string fsPath)
        {
            try
            {
                string strFile = fsPath;
                // A null, empty or missing path returns null quietly, so a recent-file entry whose
                // file is gone is simply skipped.
                if (string.IsNullOrEmpty(fsPath))
                {
                    return null;
                }
                else if (!File.Exists(strFile))//如果文件存在
                {
                    return null;
                }
                ReserveInfo.ConfigHelperManager.setLastFiles(strFile);//存储最后一次窗口打开的文件。
                string source = DecryptFileToString(strFile, SecretKey);
                //反序列化为表单类型，并赋值到表单中
                ProjectInfo project = Get<ProjectInfo>(source);
                project.VersionConvert();

                return project;
            }
            catch (Exception ex)
            {
                Logger.Write("FileMag类中,打开最近使用的工程文件异常,OpenLastProject()." + ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Loads like OpenLastProject but never calls setLastFiles, so reading a project this way
        /// leaves the recent-file record unchanged.
        /// </summary>
        public static ProjectInfo ReadProject(string fsPath)
        {
            try
            {
                if (string.IsNullOrEmpty(fsPath))
                {
                    return null;
                }
                string strFile = fsPath;
                if (!File.Exists(strFile))//如果文件存在
                {
                    return null;
                }

                string source = DecryptFileToString(strFile, SecretKey);
                //反序列化为表单类型，并赋值到表单中
                ProjectInfo project = Get<ProjectInfo>(source);
                project.VersionConvert();

                return project;
            }
            catch (Exception ex)
            {
                Logger.Write("FileMag类中,读取工程文件异常,ReadProject()." + ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Writes the floor as plain, unencrypted XML named after FloorName into the template
        /// folder, so any FloorName containing characters not allowed in file names makes the write
        /// fail and be logged.
        /// </summary>
        public static void SaveTemplet(Floor floor)
        {
            try
            {
                string templetName = floor.FloorName + ".ghst";
                string templetFile = FileMag.GetTempletPath() + templetName;

                // This type-level override replaces any XmlRoot attribute declared on DrawBase
                // with a default XmlRootAttribute for this serializer only.
                XmlAttributes attrsD = new XmlAttributes();
                XmlRootAttribute xmlRootAttributeD = new XmlRootAttribute();
                attrsD.XmlRoot = xmlRootAttributeD;
                XmlAttributeOverrides xmlAttributeOverridesD = new XmlAttributeOverrides();
                xmlAttributeOverridesD.Add(typeof(DrawBase), attrsD);
                XmlSerializer sD = new XmlSerializer(typeof(Floor), xmlAttributeOverridesD);

                // StreamWriter overwrites an existing template that has the same floor name.
                TextWriter tw = new StreamWriter(templetFile);
                sD.Serialize(tw, floor);
                tw.Close();
            }
            catch (Exception ex)
            {
                Logger.Write("FileMag类中,保存样板间文件时出现问题,SaveTemplet()." + ex.ToString());
            }
        }

        /// <summary>
        /// file is a name relative to the template folder and must include its extension, which is
        /// the form GetTempletFiles returns, for example "Ground.ghst".
        /// </summary>
        public static Floor OpenTemplet(string file)
        {
            try
            {

                string templetFile = FileMag.GetTempletPath() + file;

                XmlAttributes attrsD = new XmlAttributes();
                XmlRootAttribute xmlRootAttributeD = new XmlRootAttribute();
                attrsD.XmlRoot = xmlRootAttributeD;
                XmlAttributeOverrides xmlAttributeOverridesD = new XmlAttributeOverrides();
                // Unlike SaveTemplet, this adds the override as a member override for a member
                // named "Instruments" on DrawBase.
                xmlAttributeOverridesD.Add(typeof(DrawBase), "Instruments", attrsD);
                XmlSerializer sD = new XmlSerializer(typeof(Floor), xmlAttributeOverridesD);

                Floor floor;

                // Any open or deserialize failure becomes a null result without being logged; the
                // outer catch only covers building the serializer.
                try
                {
                    FileStream fsD = new FileStream(templetFile, FileMode.Open);
                    floor = (Floor)sD.Deserialize(fsD);
                    fsD.Close();
                }
                catch
                {
                    floor = null;
                }
                return floor;
            }
            catch (Exception ex)
            {
                Logger.Write("FileMag类中,打开样板间文件时出现问题,OpenTemplet()." + ex.ToString());
                return null;
            }
        }//打开样板间

        /// <summary>
        /// 得到样板间存放的路径
        /// </summary>
        /// <returns></returns>
        public static string GetTempletPath()
        {
            // Example: a startup folder of "...\App" gives "...\App\Files\Templet\" with a
            // trailing separator, so callers append file names directly; the folder is not created
            // here.
            return System.IO.Path.Combine(Application.StartupPath, "Files", "Templet") + System.IO.Path.DirectorySeparatorChar;
        }

        #region 序列化表单的方法，序列化为XML文件

        /// <summary>
        /// Serializes with a plain XmlSerializer, which has no overrides, and creates or truncates
        /// the file at path. A null entity throws instead of returning false, so that exception
        /// reaches the caller's catch. Other failures close the stream, log without the exception
        /// text and return false.
        /// </summary>
        private static bool Set<T>(string path, T entity)
        {
            if (entity == null)
                throw new Exception("Parameter humanResource is null!");
            FileStream fs = null;
            try
            {
                System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(T));
                fs = new FileStream(path, FileMode.Create, FileAccess.Write);
                serializer.Serialize(fs, entity);
                fs.Close();
                return true;
            }
            catch
            {
                if (fs != null)
                    fs.Close();
                Logger.Write("FileMag类中,序列化文件时出现问题,bool Set<T>().");
                return false;
            }
        }//序列化表单的方法，序列化后存到path的xml里

        #endregion

        #region 反序列化表单的方法一 ，把XML文件反序列化为表单对象

        /// <summary>
        /// Deserializes from an in-memory string rather than a file. Any failure, including a null
        /// source left by a failed decryption, is logged with its message and rethrown as a generic
        /// Exception, so every caller must catch.
        /// </summary>
        private static T Get<T>(string source)//泛型方法Get<T>
        {
            T obj = default(T);//初始化泛型对象    T obj = default(T)  赋值
            StringReader sr = null;
            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(T));

                sr = new StringReader(source);//对字符进行文件流处理
                obj = (T)serializer.Deserialize(sr);
                sr.Close();

                return obj;
            }
            catch (Exception ex)
            {
                if (sr != null)
                    sr.Close();
                Logger.Write("FileMag类中,序列化文件时出现问题,T Get<T>()." + ex.Message);//调用打印的方法
                throw new Exception("Xml deserialization failed!");
            }
        }//反序列化表单的方法，返回T类型

        #endregion

        #region DES加密及解密过程
        /// <summary>
        /// The key shared by every encrypt and decrypt call here; CreateBsKey uses only its first
        /// eight characters, or repeats a shorter key, so changing it makes existing files
        /// unreadable.
        /// </summary>
        private static string SecretKey = "SECRET_KEY_PLACEHOLDER";
        /// <summary>
        /// 把已经存在的文件进行覆盖加密
        /// </summary>
        /// <param name="sInputFilename"></param>
        /// <param name="sKey"></param>
        /// <returns></returns>
        private static bool EncryptFile(string sInputFilename, string sKey)
        {
            // The reader is created outside the try, so a missing file throws out of this method
            // instead of returning false. The whole text is read and the reader is closed before
            // the same path is reopened for writing.
            using (StreamReader fsIn = new StreamReader(sInputFilename))
            {
                try
                {
                    string aText = fsIn.ReadToEnd();
                    fsIn.Close();
                    //创建加密文件的写入流
                    FileStream fs = new FileStream(sInputFilename, FileMode.OpenOrCreate, FileAccess.Write);
                    // The file ends up holding the Base64 ciphertext as UTF-8 text, which is
                    // exactly what DecryptFileToString reads back.
                    byte[] bDataIn = System.Text.Encoding.UTF8.GetBytes(DesEncrypt(sKey, aText));//把源字符串转换为二进制流并进行加密
                    fs.Write(bDataIn, 0, bDataIn.Length);
                    fs.Close();
                    return true;
                }
                catch (Exception ex)
                {
                    Logger.Write("FileMag类中,加密文件时出现问题,EncryptFile()." + ex.ToString());
                    return false;
                }
            }
        }

        /// <summary>
        /// 对未知的文件进行解密
        /// </summary>
        /// <param name="sInputFilename"></param>
        /// <param name="sKey"></param>
        /// <returns></returns>
        private static string DecryptFileToString(string sInputFilename, string sKey)
        {
            // Reads the whole file as text and returns the decrypted XML, or null after logging if
            // the Base64 or the decryption fails. A missing file throws from the reader
            // constructor, which sits outside the try.
            using (StreamReader fsIn = new StreamReader(sInputFilename))
            {
                try
                {
                    StringBuilder destring = new StringBuilder();
                    destring.Append(fsIn.ReadToEnd());
                    fsIn.Close();
                    return DesDecrypt(sKey, destring);

                }
                catch (Exception ex)
                {
                    Logger.Write("FileMag类中,解密文件字符串时出现问题,DecryptFileToString()." + ex.ToString());
                    return null;
                }
            }
        }


        /// <summary>
        ///  采用密钥长度来返回密钥的字节值
        /// </summary>
        /// <param name="key"></param>
        /// <param name="len"></param>
        /// <returns></returns>
        private static byte[] CreateBsKey(string key, int len)
        {
            // DES needs exactly len bytes of key. A longer key keeps its first len characters; a
            // shorter one is repeated, so "abc" with len 8 becomes the bytes of "abcabcab". An
            // empty key leaves tempByte empty, and the first loop step throws
            // IndexOutOfRangeException.
            byte[] keyByte = new byte[len];
            if (key.Length >= len)
            {
                keyByte = System.Text.Encoding.UTF8.GetBytes(key.Substring(0, len));
            }
            else
            {
                byte[] tempByte = System.Text.Encoding.UTF8.GetBytes(key);
                int keyIndex = 0;
                for (int i = 0; i < len; i++)
                {
                    keyByte[i] = tempByte[keyIndex];
                    keyIndex++;
                    if (keyIndex >= tempByte.Length)
                    {
                        keyIndex = 0;
                    }
                }
            }
            return keyByte;
        }

        /// <summary>
        /// 进行加密
        /// </summary>
        /// <param name="key"></param>
        /// <param name="source"></param>
        /// <returns></returns>
        private static string DesEncrypt(string key, string source)
        {
            // This IV must stay byte-for-byte identical to the one in DesDecrypt, or files already
            // written can no longer be decrypted.
            byte[] keyIV = { 0x33, 0x63, 0x37, 0x62, 0xA1, 0xA7, 0xA4, 0xBF };//定义偏移量
            // The IV length of 8 also sets the key length, which is the block and key size DES
            // requires.
            byte[] bsKey = CreateBsKey(key, keyIV.Length);//获得密钥字节
            DESCryptoServiceProvider descsp = new DESCryptoServiceProvider();
            byte[] bsSource = System.Text.Encoding.UTF8.GetBytes(source);//按默认的编码格式来获取源字符串（源字符串不能为空白）
            MemoryStream mStream = new MemoryStream();//创建写入加密的文件流
            // In write mode, plain bytes are pushed through the encryptor and the ciphertext
            // collects in mStream.
            CryptoStream encStream = new CryptoStream(mStream, descsp.CreateEncryptor(bsKey, keyIV), CryptoStreamMode.Write);
            encStream.Write(bsSource, 0, bsSource.Length);
            // FlushFinalBlock pads and writes the last block; without it the final partial block
            // would be missing from mStream, and decryption would fail.
            encStream.FlushFinalBlock();

            StringBuilder ret = new StringBuilder();
            // Base64 turns the binary ciphertext into text, so EncryptFile can store it as a UTF-8
            // string.
            ret.Append(Convert.ToBase64String(mStream.ToArray()));
			
            int len = ret.Length % 4;
            if (len != 0)
            {
                for (int i = 0; i < len; i++)
                {
                    ret.Append("=");
                }
            }

            mStream.Close();
            return ret.ToString();
        }

        /// <summary>
        /// DES解密
        /// </summary>
        /// <param name="key"></param>
        /// <param name="destring"></param>
        /// <returns></returns>
        private static string DesDecrypt(string key, StringBuilder destring)
        {
            // The IV must match the one used in DesEncrypt.
            byte[] keyIV = { 0x33, 0x63, 0x37, 0x62, 0xA1, 0xA7, 0xA4, 0xBF };//定义偏移量
            byte[] bsKey = CreateBsKey(key, keyIV.Length);
            DESCryptoServiceProvider descsp = new DESCryptoServiceProvider();

            // Restores any '=' characters the text may have lost so that its length is a multiple
            // of four. Example: 138 characters give len 2, so two '=' are appended to reach 140.
            // This changes the caller's StringBuilder.
            int len = destring.Length % 4;
            if (len != 0)
            {
                for (int i = 0; i < (4 - len); i++)
                {
                    destring.Append("=");
                }
            }

            byte[] bsSource = null;
            // Invalid Base64 throws FormatException here, which DecryptFileToString catches and
            // turns into null.
            bsSource = Convert.FromBase64String(destring.ToString());
					
            MemoryStream ms = new MemoryStream();
            // The decryptor runs in write mode, so ciphertext goes in and plaintext collects in
            // ms; a wrong key or IV can make FlushFinalBlock throw CryptographicException when it
            // strips the padding.
            CryptoStream encStream = new CryptoStream(ms, descsp.CreateDecryptor(bsKey, keyIV), CryptoStreamMode.Write);
            encStream.Write(bsSource, 0, bsSource.Length);
            encStream.FlushFinalBlock();

            System.Text.UTF8Encoding UTF8 = new System.Text.UTF8Encoding();
            // The bytes are decoded as UTF-8, matching the encoding DesEncrypt used before
            // encrypting.
            string ret = UTF8.GetString(ms.ToArray());
            ms.Close();
            return ret;
        }

        #endregion

        #region 列出文件夹

        /// <summary>
        /// 遍历文件夹的信息并将信息以List的形式进行存放
        /// </summary>
        /// <param name="directory"></param>
        // <param name="pattern"></param>
        /// <returns></returns>
        private static List<string> GetFiles(DirectoryInfo directory, string pattern)
        {
            // Collects only the bare file names (for example "Ground.ghst") found directly in the
            // given folder, so callers must put the folder path back in front.
            List<string> pNames = new List<string>();//文件下实际存在的文件名



            // A missing folder or a blank pattern returns an empty list instead of throwing; a
            // null pattern throws from Trim.
            if (directory.Exists && pattern.Trim() != string.Empty)//如果文件存在
            {
                //遍历顶级文件夹下的所有文件
                foreach (FileInfo info in directory.GetFiles(pattern))//文件名的正则表达式归类【正则表达式写为*.*】
                {
                    pNames.Add(info.Name.ToString());
                }
                //递归遍历子文件夹
                foreach (DirectoryInfo info in directory.GetDirectories())
                {
                    GetFiles(info, pattern);
                }
            }
            return pNames;//遍历顶级文件夹下所有的文件
        }

        /// <summary>
        /// 得到存放在模板中得所有样板间名字
        /// </summary>
        /// <returns></returns>
        public static List<string> GetTempletFiles()
        {
            // The names keep their ".ghst" extension, which suits OpenTemplet; GetImgByTemplet and
            // DeleteTempletFile add extensions themselves and expect the bare name.
            return GetFiles(new DirectoryInfo(GetTempletPath()), "*.ghst");
        }//得到存放在模板中得所有样板间名字

        /// <summary>
        /// 得到模板中工程文件的信息
        /// </summary>
        /// <returns></returns>
        public static List<string> GetProjecttFiles()
        {
            // Lists the .ghs names in the folder returned by GetKeepProjectsPath.
            return GetFiles(new DirectoryInfo(GetKeepProjectsPath()), "*.ghs");
        }

        /// <summary>
        /// 得到收藏路径
        /// </summary>
        /// <returns></returns>
        public static string GetKeepProjectsPath()
        {
            // Resolves Files\Projects\ through PathMg.CheckPath and creates the folder if it is
            // missing; on any exception it logs and returns null.
            try
            {
                string path = PathMg.CheckPath("Files\\Projects\\");
                // If CheckPath returns an empty string, CreateDirectory throws ArgumentException,
                // the catch below handles it, and the method returns null.
                if (string.IsNullOrEmpty(path) || !Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }
                return path;
            }
            catch (Exception ex)
            {
                Logger.Write("FrmLoadProject检查选收藏路径有误,GetTempletPath()." + ex.ToString());
                return null;
            }
        }

        #endregion

        #region Templet

        //得到模板中样板间的缩略图
        public static Image GetImgByTemplet(string imgName)
        {
            // imgName must be the bare template name, since ".jpg" is appended here; a missing or
            // unreadable image gives null.
            Image img = null;
            try
            {
                // Image.FromFile keeps the file open until the returned image is disposed, so
                // DeleteTempletFile cannot remove a thumbnail that is still in use.
                img = Image.FromFile(GetTempletPath() + imgName + ".jpg");
            }
            catch
            {
                return null;
            }
            return img;
        }

        /// <summary>
        /// 删除样板间
        /// </summary>
        /// <param name="currChooseTemplet"></param>
        public static void DeleteTempletFile(string currChooseTemplet)
        {
            // Takes the bare template name and removes the .ghst file and the .jpg thumbnail
            // separately, skipping either one if it is absent. If the first delete throws, the
            // second is not attempted and the error is only logged.
            try
            {
                //删除样板间文件
                string fileName = GetTempletPath() + currChooseTemplet + ".ghst";
                if (File.Exists(fileName))
                {
                    File.Delete(fileName);
                }

                //删除样板间缩略图
                fileName = GetTempletPath() + currChooseTemplet + ".jpg";
                if (File.Exists(fileName))
                {
                    File.Delete(fileName);
                }
            }
            catch (Exception ex)
            {

                Logger.Write("FileMag类中,删除样板间文件时出现问题,DeleteTempletFile()." + ex.ToString());
            }
        }

        #endregion

        #region 拷贝

        /// <summary>
        /// 拷贝一个方案
        /// </summary>
        /// <param name="floor">要拷贝的soruce方案</param>
        /// <returns></returns>
        public static Floor CopyFloor(Floor floor)
        {
            // Deep-copies a floor by writing it to "<startup>\temp\<FloorName>.fzlc" and reading
            // it back, and deletes the temporary file afterwards. Errors while writing are not
            // caught and reach the caller; only a failed read returns null.
            Floor newFloor = new Floor();

            //通过序列化，返回一个拷贝对象
            string templetName = floor.FloorName + ".fzlc";
            // The temp folder is created on demand, so the first copy works on a fresh install.
            string path = System.Windows.Forms.Application.StartupPath + "\\temp\\";
            string templetFile = path + templetName;

            //路径不存在
            if (!Directory.Exists(path))
            {
                //创建文件夹
                Directory.CreateDirectory(path);
            }

            XmlAttributes attrsD = new XmlAttributes();
            XmlRootAttribute xmlRootAttributeD = new XmlRootAttribute();
            attrsD.XmlRoot = xmlRootAttributeD;
            XmlAttributeOverrides xmlAttributeOverridesD = new XmlAttributeOverrides();
            xmlAttributeOverridesD.Add(typeof(DrawBase), attrsD);
            //新建xml序列化构造器
            XmlSerializer sD = new XmlSerializer(typeof(Floor), xmlAttributeOverridesD);

            //序列化构造器需要四个参数：拷贝出来对象的路径，拷贝对象
            TextWriter tw = new StreamWriter(templetFile);
            sD.Serialize(tw, floor);
            tw.Close();


            XmlAttributes attrs2 = new XmlAttributes();
            XmlRootAttribute xmlRootAttribute2 = new XmlRootAttribute();
            attrs2.XmlRoot = xmlRootAttribute2;
            XmlAttributeOverrides xmlAttributeOverrides2 = new XmlAttributeOverrides();
            xmlAttributeOverrides2.Add(typeof(DrawBase), "Instruments", attrs2);
            //新建xml序列化构造器
            XmlSerializer s2 = new XmlSerializer(typeof(Floor), xmlAttributeOverrides2);


            //把指定路径的文件保存到newship中
            //序列化构造器需要一个参数：一个拷贝对象
            try
            {
                FileStream fs = new FileStream(templetFile, FileMode.Open);
                // The copy is read back with sD, the same serializer that wrote it, so the XML
                // shape matches on both sides.
                newFloor = (Floor)(sD.Deserialize(fs));
                fs.Close();
            }
            catch
            {
                newFloor = null;
            }
            //删除临时文件内容
            File.Delete(templetFile);
            return newFloor;
        }//拷贝选中的方案

        /// <summary>
        /// 复制单个设备
        /// </summary>
        /// <param name="oldUnit"></param>
        /// <returns></returns>
        public static BaseUnit CopyUnit(BaseUnit oldUnit, bool bFullNew = true)
        {
            // Deep-copies a unit through a temporary XML file, serialized as the runtime type
            // chosen below. The is checks also match subclasses, so if one listed type derives
            // from another, the derived type must be tested first. An unlisted type leaves type
            // null, the XmlSerializer constructor throws, the error is logged and null is
            // returned.
            BaseUnit newUnit = null;
            //根据原始数据类型，确定需要还原的类型
            Type type = null;
            if (oldUnit is WaterTankUnit)
            {
                type = typeof(WaterTankUnit);
            }
            else if (oldUnit is GeneratorUnti)
            {
                type = typeof(GeneratorUnti);
            }
            else if (oldUnit is BranchGUnit)
            {
                type = typeof(BranchGUnit);
            }
            else if (oldUnit is RoomUnit)
            {
                type = typeof(RoomUnit);
            }
            else if (oldUnit is BranchUnit)
            {
                type = typeof(BranchUnit);
            }
            else if (oldUnit is ModeConvertUnit)
            {
                type = typeof(ModeConvertUnit);
            }
            else if (oldUnit is RadiantFloorHeatingUnit)
            {
                type = typeof(RadiantFloorHeatingUnit);
            }
            else if (oldUnit is WaterPipeLinkUnit)
            {
                type = typeof(WaterPipeLinkUnit);
            }
            else if (oldUnit is TranslatorUnit)
            {
                type = typeof(TranslatorUnit);
            }
            //通过序列化，返回一个拷贝对象
            string templetName = oldUnit.UnitId + ".fzfj";
            string path = System.Windows.Forms.Application.StartupPath + "\\temp\\";
            string templetFile = path + templetName;

            //路径不存在
            if (!Directory.Exists(path))
            {
                //创建文件夹
                Directory.CreateDirectory(path);
            }

            XmlAttributes attrsD = new XmlAttributes();
            XmlRootAttribute xmlRootAttributeD = new XmlRootAttribute();
            attrsD.XmlRoot = xmlRootAttributeD;
            XmlAttributeOverrides xmlAttributeOverridesD = new XmlAttributeOverrides();
            xmlAttributeOverridesD.Add(typeof(DrawBase), attrsD);

            try
            {
                //新建xml序列化构造器
                XmlSerializer sD = new XmlSerializer(type, xmlAttributeOverridesD);
                //序列化构造器需要四个参数：拷贝出来对象的路径，拷贝对象
                TextWriter tw = new StreamWriter(templetFile);
                sD.Serialize(tw, oldUnit);
                tw.Close();

                XmlAttributes attrs2 = new XmlAttributes();
                XmlRootAttribute xmlRootAttribute2 = new XmlRootAttribute();
                attrs2.XmlRoot = xmlRootAttribute2;
                XmlAttributeOverrides xmlAttributeOverrides2 = new XmlAttributeOverrides();
                xmlAttributeOverrides2.Add(typeof(DrawBase), "Instruments", attrs2);
                //新建xml序列化构造器
                XmlSerializer s2 = new XmlSerializer(type, xmlAttributeOverrides2);


                //把指定路径的文件保存到newship中
                //序列化构造器需要一个参数：一个拷贝对象

                FileStream fs = new FileStream(templetFile, FileMode.Open);
                // sD deserializes the XML it has just written with the same type, so the casts
                // below keep the concrete type of the original.
                object obj = sD.Deserialize(fs);
                fs.Close();

                if (oldUnit is WaterTankUnit)
                {
                    newUnit = obj as WaterTankUnit;
                }
                else if (oldUnit is GeneratorUnti)
                {
                    newUnit = obj as GeneratorUnti;
                }
                else if (oldUnit is BranchGUnit)
                {
                    newUnit = obj as BranchGUnit;
                }
                else if (oldUnit is RoomUnit)
                {
                    newUnit = obj as RoomUnit;
                }
                else if (oldUnit is BranchUnit)
                {
                    newUnit = obj as BranchUnit;
                }
                else if (oldUnit is ModeConvertUnit)
                {
                    newUnit = obj as ModeConvertUnit;
                }
                else if (oldUnit is RadiantFloorHeatingUnit)
                {
                    newUnit = obj as RadiantFloorHeatingUnit;
                }
                else if (oldUnit is WaterPipeLinkUnit)
                {
                    newUnit = obj as WaterPipeLinkUnit;
                }
                else if (oldUnit is TranslatorUnit)
                {
                    newUnit = obj as TranslatorUnit;
                }

                //如果希望生成一个全新的ID
                if (bFullNew)
                {
                    newUnit.UnitId = Guid.NewGuid();
                    newUnit.CanDelete = true;
                }
            }
            catch (Exception ex)
            {
                // Errors go to the system log and are not rethrown; the temp file is still deleted
                // below, and newUnit is returned as it stands, null when no copy was assigned.
                Logger.WriteSystemlog("FileMag-CopyUnit异常：" + ex.Message + Environment.NewLine + ex.StackTrace);

            }

            //删除临时文件内容
            File.Delete(templetFile);

            return newUnit;
        }//拷贝选中的设备

        #endregion

        #region 保存用户权限子菜单到程序
        /// <summary>
        /// 保存用户权限
        /// </summary>
        /// <param name="dt"></param>
        public static void SaveUserPermission(System.Data.DataTable dt)
        {
            try
            {
                // Stores the table at "<startup>\xml\UserPermission.xml", encrypted like a
                // project. A table that cannot be serialized, such as one with no TableName, or a
                // missing xml folder makes Set return false, and nothing is encrypted.
                string path = System.Windows.Forms.Application.StartupPath + "\\xml\\UserPermission.xml";//生成的工程路径
                if (Set<System.Data.DataTable>(path, dt))//如果编码和序列化都正确
                    EncryptFile(path, SecretKey);
            }
            catch (Exception ex)
            {
                VALVAFEN.Common.Logger.Write("FileMag类中,保存文件时出现问题,SaveUserPermission()." + ex.ToString());
            }
        }

        /// <summary>
        /// 打开用户权限
        /// </summary>
        /// <returns></returns>
        public static System.Data.DataTable OpenUserPermission()
        {
            try
            {
                // A missing file makes the reader constructor in DecryptFileToString throw, and
                // that exception is caught here, so the result is null in that case as well.
                string path = System.Windows.Forms.Application.StartupPath + "\\xml\\UserPermission.xml";//生成的工程路径
                string source = DecryptFileToString(path, SecretKey);
                //反序列化为表单类型，并赋值到表单中
                System.Data.DataTable dt = Get<System.Data.DataTable>(source);
                return dt;
            }
            catch (Exception ex)
            {
                VALVAFEN.Common.Logger.Write("FileMag类中,打开文件时出现问题,OpenUserPermission()." + ex.ToString());
            }

            return null;
        }

        /// <summary>
        /// 判断文件是否存在
        /// </summary>
        /// <returns></returns>
        public static bool IsExistUserPermissionFile()
        {
            // Only checks that the file exists; it does not check that the file decrypts or
            // deserializes.
            string path = System.Windows.Forms.Application.StartupPath + "\\xml\\UserPermission.xml";//生成的工程路径
            return File.Exists(path);
        }

        #endregion
    }

    /// <summary>
    /// A plain holder for the data needed to register a file extension (extension, description,
    /// icon path, program path), with public fields and no behavior of its own.
    /// </summary>
    public class FileTypeRegInfo
    {
        public string ExtendName;//扩展名
        public string Description;//描述
        public string IcoPath;//快捷方式路径
        public string ExePath;//应用程序路径

        public FileTypeRegInfo()
        {

        }

        /// <summary>
        /// Only ExtendName is set, and the other fields stay null until the caller fills them.
        /// </summary>
        public FileTypeRegInfo(string extendName)
        {
            ExtendName = extendName;
        }
    }
}
