/*
 * Collects application-wide fixed values: pressure ranges and step sizes, drawing coordinates and
 * heights, piping lengths and elbow counts, kW-named thresholds, data key names and settings file
 * names, and RSA key strings. OperPermissionConst adds permission codes whose text matches each
 * member's name. Most members are const, so their values are copied into calling code at compile
 * time, and a change only takes effect once those callers are rebuilt. pCutExp, PublicKey and
 * PrivateKey are fields instead and are read at run time.
 */
using System.Drawing;
namespace VALVAFEN.Comm
{
    public static class Consts
    {
        /// <summary>
        /// This static Point is not readonly, so any code can replace it. Because Point is a
        /// struct, reading it yields a copy, and changing that copy leaves this field as it was.
        /// </summary>
        public static System.Drawing.Point pCutExp = new System.Drawing.Point(50, 150);

        /// <summary>
        /// The default range (0 to 10) ends where the optional range (10 to 20) begins. The W
        /// constants follow the same pattern at 0 to 20 and 20 to 50.
        /// </summary>
        public const double DefaultPressureMin = 0;

        public const double DefaultPressureMax = 10;

        public const double DefaultPressureMinW = 0;

        public const double DefaultPressureMaxW = 20;
        
        public const double PressureOptionalMin = 10;
        
        public const double PressureOptionalMax = 20;

        public const double PressureOptionalMinW = 20;

        public const double PressureOptionalMaxW = 50;

        /// <summary>
        /// The plain step set is 10, 10 and 20, and the _N set is 20, 50 and 50, so in each set the
        /// optional step is at least as large as the others.
        /// </summary>
        public const double DefaultPressureModification = 10;

        public const double PressureModification = 10;
        
        public const double PressureOptionalModification = 20;

        public const double DefaultPressureModification_N = 20;

        public const double PressureModification_N = 50;

        public const double PressureOptionalModification_N = 50;


        /// <summary>
        /// These horizontal positions increase in this order: ModeConvertX 350, BranchX 480, RoomX
        /// 810.
        /// </summary>
        public const int RoomX = 810;

        public const int RoomY = 180;

        public const int BranchX = 480;

        public const int ModeConvertX = 350;

        public const int BetweenIdac = 12;

        /// <summary>
        /// As char constants these can be passed straight to string.Split or IndexOf. The two
        /// characters differ, so searching for one never matches the other.
        /// </summary>
        public const char PressureOptionalChar = '|';

        public const char PressureOptionalSplit = '~';


        /// <summary>
        /// PipingLengthMax shares the value 90 with idacFallHeight, but they are separate
        /// constants, so changing one leaves the other unchanged.
        /// </summary>
        public const int PipingLengthMax = 90;

        public const int IDUPipingLength = 40;

        public const int PipingTextX = 15;

        public const string BranchImageName = "Branch-Y";

        /// <summary>自动连线时一根线最多出现20台分支管</summary>
        public const int AutoConnLineIdacCount = 20;


        public const double HunJieNewWindVol = 2500;


        public const int OdusHeight = 100;

        public const int OdusItemHeight = 66;

        /// <summary>
        /// All starting lengths and elbow counts here are zero. Lengths are typed double, while
        /// elbow counts are int.
        /// </summary>
        public const double PipingLengthFirst = 0;

        public const int ElbowPipeFirst = 0;


        public const double idacBranchLength = 0;

        public const int idacCurveNum = 0;


        public const double branchPipingLengthNormal = 0;

        public const int branchElbowPipeNormal = 0;

        public const double branchPipingLengthModeConvert = 0;

        public const int branchElbowPipeModeConvert = 0;


        /// <summary>
        /// 大屋zone site总分支和子分支之间的管长
        /// </summary>
        public const int odacBranchLength = 2;


        public const double idacFallHeight = 90;


        ////[13.9-15]
        public const double modeConvert14kW = 14.2;
        
        ////[28]
        public const double modeConvert28kW = 28;


        ////[45]
        public const double modeConvert45kW = 45;


        ////[68]
        public const double modeConvert68kW = 68;


        /// <summary>
        /// These rise in order (16, 40, 68), and the largest equals modeConvert68kW. All are
        /// double, so comparisons against them are floating-point.
        /// </summary>
        public const double tBranch16kW = 16;

        public const double tBranch40kW = 40;

        public const double tBranch68kW = 68;



        /// <summary>
        /// Key strings are lowercase. The file names below carry an .xml extension while SkinFile
        /// does not, and MODULEDATA's text, module_tag, does not follow its member name.
        /// </summary>
        public const string SYSDATA = "sysdata";

        public const string TIPDATA = "tipdata";

        public const string UNITDATA = "unitdata";

        public const string LANGDATA = "langdata";

        public const string AREADATA = "areadata";

        public const string OPTIONDATA = "optiondata";

        public const string CUSTOMFIELDDATA = "customfielddata";

        public const string MODULEDATA = "module_tag";

        public const string AUTHORITY = "authority";

        public const string FormControlPersstionBind = "formControlPersstionBind";

        public const string MODELTOLANG = "modeltolang";

        public const string MEMORYFILE = "Memory.xml";

        public const string UNITCONVERT = "UnitConvert.xml";

        public const string UNITSETTING = "UnitSetting.xml";

        public const string LOCALSETTING = "LocalSetting.xml";

        public const string LOCALLANG = "LocalLang.xml";

        public const string SkinFile = "Skin";

        /// <summary>
        /// Holds RSA parameters in the XML layout read by RSA.FromXmlString, with base64 Modulus
        /// and Exponent elements. It is static readonly rather than const, so callers read it at
        /// run time.
        /// </summary>
        public static readonly string PublicKey = "<RSAKeyValue><Modulus>sVRPQFNN+9MEU3Audrprr7oH9BV5umKjJu643FjjXt/rMX86qmpqrNEXaeW5A6rHPx7ggYarCYdk5tGdSRnlONGPvr+w6Vy8ASXKgpqfk3580jAFhmuVWjw9TCER93Gy8sMd8xBsue9n0CO/6FpFx0bfnJpQQRYYaLIn1gTzCzM=</Modulus><Exponent>AQAB</Exponent></RSAKeyValue>";

        public static readonly string PrivateKey = "YOUR_RSA_PRIVATE_KEY_XML";
    }

    /// <summary>
    /// The class is not static, so it can be instantiated even though it holds only constants, for
    /// example Save is "Save".
    /// </summary>
    public class OperPermissionConst
    {
        /// <summary>搜索</summary>
        public const string Search = "Search";

        public const string Add = "Add";

        /// <summary>保存</summary>
        public const string Save = "Save";

        /// <summary>保存继续</summary>
        public const string SaveAdd = "SaveAdd";

        /// <summary>保存并审核</summary>
        public const string SaveVerifier = "SaveVerifier";
        
        /// <summary>修改</summary>
        public const string Update = "Update";

        /// <summary>删除</summary>
        public const string Delete = "Delete";

        /// <summary>导入</summary>
        public const string Import = "Import";
        
        /// <summary>导出</summary>
        public const string Export = "Export";

        /// <summary>审核</summary>
        public const string Verifier = "Verifier";
        
        /// <summary>反审核</summary>
        public const string ReverseVerifier = "ReverseVerifier";
                                
        /// <summary>打印</summary>
        public const string Print = "Print";

        /// <summary>设置主题</summary>
        public const string Settings = "Settings";


        /// <summary>停用</summary>
        public const string Pause = "Pause";

        /// <summary>启用</summary>
        public const string Recover = "Recover";

        /// <summary>取消定单</summary>
        public const string Cancel = "Cancel";

        /// <summary>按地区配货</summary>
        public const string Distribute = "Distribute";
    }
}
