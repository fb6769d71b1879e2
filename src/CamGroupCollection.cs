/*
 * Holds camera groups in a list and forwards counting, adding, removing, copying and membership
 * tests to it; FindByName returns the first group whose Name equals the given text by ordinal
 * string comparison, or null when none does.
 */
#region

using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SqlClient;
using System.Windows.Forms;
using SysConfig;
using SysCommon;

#endregion

namespace QJVideo
{
    //全景摄像机分组集合
    public class CamGroupCollection
    {
       private List<CamGroup> list;
        /// <summary>
        /// Returns the inner list itself, so changes made through it show up in this collection.
        /// </summary>
        public List<CamGroup> List
       {
           get { return list; }
       }
       public CamGroupCollection()
       {
           list = new List<CamGroup>();
       }
      


        public int Count
        {
            get { return list.Count; }
        }

        public void Clear()
        {
            list.Clear();
        }

        public bool Contains(CamGroup item)
        {
            return list.Contains(item);
        }

        public void CopyTo(CamGroup[] array, int arrayIndex)
        {
            list.CopyTo(array, arrayIndex);
        }


        public void Add(CamGroup cg)
        {
            list.Add(cg);
        }


        public bool Remove(CamGroup cg)
        {
            return list.Remove(cg);
        }

        public CamGroup FindByName(string Name)
        {
            foreach (CamGroup camGroup in list)
            {
                // A null argument matches a group whose Name is null.
                if (camGroup.Name == Name)
                {
                    return camGroup;
                }
            }
            return null;
        }


    }
}
