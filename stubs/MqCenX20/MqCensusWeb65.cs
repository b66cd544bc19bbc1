// Stand-in for the Census application's web asset class (namespace MqCensusWeb65), which can't be
// had here: Initialize and Assign only. Assets are the records of the application's asset project
// (system setting AssetProjectID); assigning one to an employee sets its Owner field.
using System;
using MqCenX20;
using MqDBTools404;

namespace MqCensusWeb65
{
    public class CMqAsset
    {
        #region "   Declarations    "
        /// <summary>The assign type that gives an asset to an employee.</summary>
        public const int ASSIGN_TYPE_EMPLOYEE = 1;
        private const string FLD_OWNER = "Owner";
        private CMqCenApp m_objCenApp;
        #endregion

        #region "   Methods    "
        public void Initialize(IMqCenApp objCenApp)
        {
            m_objCenApp = (CMqCenApp)objCenApp;
        }

        /// <summary>
        /// Assigns an asset to an employee; false when the type isn't an employee or there is no
        /// such asset.
        /// </summary>
        public bool Assign(int lAssetID, int lAssignType, int lAssignToID, int lReserved)
        {
            if (lAssignType != ASSIGN_TYPE_EMPLOYEE)
            {
                return false;
            }
            CMqProject objAssets = m_objCenApp.GetProject(Convert.ToInt32(m_objCenApp.GetSetting(CMqCenApp.SETTING_ASSET_PROJECT)));
            try
            {
                return objAssets.CurrentDataStore.Execute("UPDATE [tblDts] SET [" + FLD_OWNER + "]=@p0 WHERE [nID]=@p1", lAssignToID, lAssetID) > 0;
            }
            finally
            {
                objAssets.Close();
            }
        }
        #endregion
    }
}
