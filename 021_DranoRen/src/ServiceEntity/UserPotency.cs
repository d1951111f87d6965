/*
 * Set of sixteen independent permission flags, held by MyUser.Potency or carried in ServiceData.
 * Each flag starts false on a new instance, so an unfilled object grants nothing. No code here
 * ties flags together. CanDLAllTempletRoom does not imply CanDownloadTempletRoom, and no upload
 * flag implies its download flag; any such rule is left to the callers that read them. The class
 * only stores values, and nothing here checks a flag before an action.
 */
namespace DranoRen.ServiceEntity
{
    public class UserPotency
    {
        /// <summary>
        /// Every field defaults to false until a setter assigns it.
        /// </summary>
        private bool canManagePrice;
        private bool canUsingPrice;
        private bool canDownloadTempletRoom;
        private bool canUploadTempletRoom;
        private bool canCheckupTempletRoom;
        private bool canDownloadTempletProject;
        private bool canUploadTempletProject;
        private bool canCheckupTempletProject;
        private bool canDownloadExportFile;
        private bool canUploadExportFile;
        private bool canSeePartImage;
        private bool canDownloadProjectInfo;
        private bool canUploadProjectInfo;
        private bool canUpdateOnline;
        private bool canDLAllTempletRoom;
        private bool canDLAllTempletProject;

        /// <summary>
        /// Each property passes straight through to its field, with no validation and no change
        /// notification.
        /// </summary>
        public bool CanManagePrice { get { return canManagePrice; } set { canManagePrice = value; } }

        public bool CanUsingPrice { get { return canUsingPrice; } set { canUsingPrice = value; } }

        public bool CanDownloadTempletRoom { get { return canDownloadTempletRoom; } set { canDownloadTempletRoom = value; } }

        public bool CanUploadTempletRoom { get { return canUploadTempletRoom; } set { canUploadTempletRoom = value; } }

        public bool CanCheckupTempletRoom { get { return canCheckupTempletRoom; } set { canCheckupTempletRoom = value; } }

        public bool CanDownloadTempletProject { get { return canDownloadTempletProject; } set { canDownloadTempletProject = value; } }

        public bool CanUploadTempletProject { get { return canUploadTempletProject; } set { canUploadTempletProject = value; } }

        public bool CanCheckupTempletProject { get { return canCheckupTempletProject; } set { canCheckupTempletProject = value; } }

        public bool CanDownloadExportFile { get { return canDownloadExportFile; } set { canDownloadExportFile = value; } }

        public bool CanUploadExportFile { get { return canUploadExportFile; } set { canUploadExportFile = value; } }

        public bool CanSeePartImage { get { return canSeePartImage; } set { canSeePartImage = value; } }

        public bool CanDownloadProjectInfo { get { return canDownloadProjectInfo; } set { canDownloadProjectInfo = value; } }
        public bool CanUploadProjectInfo { get { return canUploadProjectInfo; } set { canUploadProjectInfo = value; } }

        /// <summary>
        /// CanUpdateOnline is only a stored flag; nothing in this class links it to NetManager's
        /// version fields.
        /// </summary>
        public bool CanUpdateOnline { get { return canUpdateOnline; } set { canUpdateOnline = value; } }

        public bool CanDLAllTempletRoom { get { return canDLAllTempletRoom; } set { canDLAllTempletRoom = value; } }

        public bool CanDLAllTempletProject { get { return canDLAllTempletProject; } set { canDLAllTempletProject = value; } }
    }
}
