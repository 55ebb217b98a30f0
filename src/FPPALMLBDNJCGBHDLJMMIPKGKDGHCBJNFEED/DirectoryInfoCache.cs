/*
 * Caches a directory tree lazily, so repeated FindFile calls do not rescan the disk. Each folder
 * reads its file list and builds child caches for its subfolders on first use, then keeps them.
 * Clear and Refresh drop both lists and refresh the DirectoryInfo, so the next lookup reads the
 * disk again.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED
{
    public class DirectoryInfoCache
    {
        private DirectoryInfo m_directoryInfo;

        private List<FileInfo> m_lstFileInfos;

        private List<DirectoryInfoCache> m_lstDirectoryInfoCaches;

        public DirectoryInfo DirectoryInfo => m_directoryInfo;

        private List<FileInfo> LstFileInfos
        {
            get
            {
                if (m_lstFileInfos == null)
                {
                    // A folder that does not exist gets an empty list rather than a GetFiles call,
                    // and that list is kept until Clear.
                    m_lstFileInfos = (m_directoryInfo.Exists ? new List<FileInfo>(m_directoryInfo.GetFiles()) : new List<FileInfo>());
                }

                return m_lstFileInfos;
            }
        }

        public List<DirectoryInfoCache> LstDirectoryInfoCaches
        {
            get
            {
                if (m_lstDirectoryInfoCaches == null)
                {
                    m_lstDirectoryInfoCaches = ((!m_directoryInfo.Exists) ? new List<DirectoryInfoCache>() : m_directoryInfo.GetDirectories().Select((DirectoryInfo item) => new DirectoryInfoCache(item)).ToList());
                }

                return m_lstDirectoryInfoCaches;
            }
        }

        public DirectoryInfoCache(DirectoryInfo directoryInfo)
        {
            m_directoryInfo = directoryInfo;
        }

        public FileInfo FindFile(string strFileName)
        {
            // The search is depth-first and case-insensitive: a match in this folder wins before
            // any subfolder is searched, and the loop below stops at the first subtree that
            // returns a match.
            FileInfo fileInfo = LstFileInfos.FirstOrDefault((FileInfo item) => item.Name.Equals(strFileName, System.StringComparison.OrdinalIgnoreCase));
            for (int i = 0; i < LstDirectoryInfoCaches.Count && fileInfo == null; i++)
            {
                fileInfo = LstDirectoryInfoCaches[i].FindFile(strFileName);
            }

            return fileInfo;
        }

        public FileInfo GetFile(string strFileName)
        {
            return FindFile(strFileName);
        }

        public void Refresh()
        {
            Clear();
        }

        public void Clear()
        {
            m_lstFileInfos = null;
            // Discarding the child list discards the whole cached subtree, so nested caches never
            // need to be cleared one by one.
            m_lstDirectoryInfoCaches = null;
            m_directoryInfo.Refresh();
        }
    }
}
