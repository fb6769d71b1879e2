/*
 * Reads camera groups from the database into CamGroup objects, each holding a
 * CamGroupItemCollection of camera id and type pairs. CamGroupManager is reached through its
 * lazily created Instance, and reading LstAllCamGroup runs a query for the distinct group names.
 * For each name, GetGroupItems runs a second query on its own connection for that group's CamID
 * and Type rows. Both query methods release their database operation and reader in a finally
 * block, so a failing query still frees them while its exception propagates.
 */
namespace QJVideo
{
    public class CamGroup
    {    
        private int id;
        public int Id
        {
            get { return id; }
            set { id = value; }
        }

        private string name;
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        private CamGroupItemCollection camgroupitem;
        public CamGroupItemCollection GroupItem
        {
            // With no collection set, each read hands back a new empty collection that is not
            // stored, so items added to it are not kept; assign GroupItem to keep a collection.
            get { if(camgroupitem==null) return new CamGroupItemCollection(); else return camgroupitem; }
            set { camgroupitem = value; }
        }

    }
    public class CamGroupItem
    {
        private int camid;
        //摄像机编号
        public int CamId
        {
            get { return camid; }
            set { camid = value; }
        }

        private string camtype;
        /// <summary>
        /// 摄像机类型
        /// </summary>
        public string CamType
        {
            get { return camtype; }
            set { camtype = value; }
        }

    }

    class CamGroupManager
    {
         private static CamGroupManager instance = null;

        //事先把所有的分组都查出来
        private CamGroupCollection lstallcamgroup;
        public CamGroupCollection LstAllCamGroup
        {
            // The backing field is not assigned here, so while it is null every read reruns
            // GetAllGroups and builds new group objects.
            get { if(lstallcamgroup==null) return GetAllGroups(); else return lstallcamgroup; }
        }

        private CamGroupCollection GetAllGroups()
        {
            // Only Name is selected, so groups built from these rows keep Id at 0.
            string sql = "SELECT distinct Name FROM xj.tbl_qjgroup";
            return GetLstCamGroup(sql);
        }
        private CamGroupCollection GetLstCamGroup(string sql)
        {
            SysCommon.DBOperation dbOperation = null;
            System.Data.Common.DbDataReader dbReader = null;
            CamGroupCollection lstCamGroup = new CamGroupCollection();
            try
            {
                dbOperation = SysCommon.DBManager.Instance.CreateDBOPeration();
                dbOperation.OpenConnection();
                dbReader = dbOperation.GetDBDataReader(sql);
                while (dbReader.Read())
                {
                    CamGroup camGroup = new CamGroup();
                    camGroup.Name = System.Convert.ToString(dbReader["Name"]);
                    // Runs one more query per group name, each through its own database operation,
                    // while this reader is still open.
                    camGroup.GroupItem = GetGroupItems(camGroup.Name);
                    lstCamGroup.Add(camGroup);
                }
            }
            finally
            {
                if (dbOperation != null)
                {
                    dbOperation.CloseConnection();
                    dbOperation.ReleaseRes();
                    dbOperation = null;
                }

                if (dbReader != null)
                {
                    dbReader.Close();
                    dbReader.Dispose();
                    dbReader = null;
                }
            }
            return lstCamGroup;
        }
        /// <summary>
        /// Format slot {0} takes the table name and {1} the group name inside single quotes; the
        /// tab characters are plain whitespace in the SQL.
        /// </summary>
        private string sqlGetItemByName = "SELECT \tCamID, Type\t  FROM {0} WHERE Name = '{1}'";
        private string tableGroup = "xj.tbl_qjgroup";

        //查找其他组对应的摄像机信息
        private CamGroupItemCollection GetGroupItems(string Name)
        {
            SysCommon.DBOperation dbOperation = null;
            System.Data.Common.DbDataReader dbReader = null;
            CamGroupItemCollection lstCamGroupItems = new CamGroupItemCollection();
            // Doubling single quotes keeps the name inside the literal, e.g. O'Hare becomes
            // O''Hare; a null name formats as empty text, giving WHERE Name = ''.
            string sql = string.Format(sqlGetItemByName, tableGroup, Name == null ? null : Name.Replace("'", "''"));
            try
            {
                dbOperation = SysCommon.DBManager.Instance.CreateDBOPeration();
                dbOperation.OpenConnection();
                dbReader = dbOperation.GetDBDataReader(sql);
                while (dbReader.Read())
                {
                    CamGroupItem camGroupItem = new CamGroupItem();
                    // A NULL CamID makes Convert.ToInt32 throw, while a NULL Type becomes an empty
                    // string through Convert.ToString.
                    camGroupItem.CamId = System.Convert.ToInt32(dbReader["CamID"]);
                    camGroupItem.CamType = System.Convert.ToString(dbReader["Type"]);
                    lstCamGroupItems.Add(camGroupItem);
                }

            }
            finally
            {
                if (dbOperation != null)
                {
                    dbOperation.CloseConnection();
                    dbOperation.ReleaseRes();
                    dbOperation = null;
                }

                if (dbReader != null)
                {
                    dbReader.Close();
                    dbReader.Dispose();
                    dbReader = null;
                }

            }

            return lstCamGroupItems;
        }
        
        public static CamGroupManager Instance
        {
            get
            {
                // Created on first read and then reused by every later caller.
                if (instance == null)
                    instance = new CamGroupManager();

                return instance;
            }
        }

    }
}
