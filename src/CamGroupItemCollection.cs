/*
 * Holds camera group items in a list and forwards counting, adding, removing, copying and
 * membership tests to it; FindById scans in insertion order and returns the first item whose CamId
 * matches, or null, so with duplicate ids later ones are never found.
 */
#region

using System.Collections.Generic;

#endregion

namespace QJVideo
{
    //全景摄像机分组项集合
    public class CamGroupItemCollection                                                    
    {
        private List<CamGroupItem> list;
        /// <summary>
        /// Returns the inner list itself, which callers iterate to read a group's cameras.
        /// </summary>
        public List<CamGroupItem> List
        {
            get { return list; }
        }
        public CamGroupItemCollection()
        {
            list = new List<CamGroupItem>();
        }


        public int Count
        {
            get { return list.Count; }
        }


        /// <summary>
        /// Always false; nothing here blocks changes.
        /// </summary>
        public bool IsReadOnly
        {
            get { return false; }
        }



        public void Clear()
        {
            list.Clear();
        }

        public bool Contains(CamGroupItem item)
        {
            return list.Contains(item);
        }

        public void CopyTo(CamGroupItem[] array, int arrayIndex)
        {
            list.CopyTo(array, arrayIndex);
        }


        public void Add(CamGroupItem cg)
        {
            list.Add(cg);
        }


        public bool Remove(CamGroupItem cg)
        {
            return list.Remove(cg);
        }

        public CamGroupItem FindById(int id)
        {
            foreach (CamGroupItem item in list)
            {
                if (item.CamId == id)
                {
                    return item;
                }
            }
            return null;
        }
    }
}
