/*
 * Holds a file path split into folder, base name and extension, filled by parsing one path string
 * and rebuilt on demand by the getters. The split keeps the folder's trailing separator and drops
 * the dot before the extension. The getters add the dot back only when an extension exists. The
 * class can also shorten the path for display by replacing middle folders with "...", check
 * whether the file exists, and copy a file by name.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace MLib
{
    public class MFileCtrl
    {
        /// <summary>
        /// Folder with its trailing separator, or empty when the path has no separator.
        /// </summary>
        protected string m_strFilePath = "";
        protected string m_strFileName = "";
        protected string m_strFileExt = "";

        public MFileCtrl()
        {
            string strPathNameExt = "";
            // Parsing an empty string leaves all three parts empty.
            SetFilePathNameExt(strPathNameExt);
        }
        public MFileCtrl(string pszFilePathNameExt)
        {
            SetFilePathNameExt(pszFilePathNameExt);
        }
        /// <summary>
        /// A backslash or this platform's separator separates folders. The folder keeps its
        /// trailing separator, so "C:\a\b.txt" gives folder "C:\a\", name "b" and extension "txt".
        /// </summary>
        public void SetFilePathNameExt(string pszFilePathNameExt)
        {
            string fileNameExt = pszFilePathNameExt;
            // A null argument throws here.
            int nLen = fileNameExt.Length;

            int nIdx_Last1 = fileNameExt.LastIndexOfAny(new char[] { '\\', Path.DirectorySeparatorChar });
            string fileNameExt2;
            if (nIdx_Last1 != -1)
            {
                m_strFilePath = fileNameExt.Remove(nIdx_Last1 + 1);
                fileNameExt2 = fileNameExt.Substring(nIdx_Last1 + 1, (fileNameExt.Length - nIdx_Last1 - 1));
            }
            else
            {
                m_strFilePath = "";
                fileNameExt2 = fileNameExt;
            }
            // The last dot splits name from extension. "b.tar.gz" gives name "b.tar" and extension
            // "gz". ".cfg" gives an empty name. "b." gives name "b" with an empty extension.
            int nIdx_Last2 = fileNameExt2.LastIndexOf('.');
            if (nIdx_Last2 == -1)
            {
                m_strFileName = fileNameExt2;
                m_strFileExt = "";
            }
            else
            {
                m_strFileName = fileNameExt2.Remove(nIdx_Last2);
                m_strFileExt = fileNameExt2.Substring(nIdx_Last2 + 1, fileNameExt2.Length - nIdx_Last2 - 1);
            }
        }

        public string GetFilePathNameExt()
        {
            string pszFilePathNameExt = "";
            pszFilePathNameExt = pszFilePathNameExt + m_strFilePath + m_strFileName;
            // With an empty extension no dot is added, so a parsed "b." comes back as "b".
            if (!String.IsNullOrEmpty(m_strFileExt))
            {
                pszFilePathNameExt = pszFilePathNameExt + "." + m_strFileExt;
            }

            return pszFilePathNameExt;
        }
        public string GetFilePathName()
        {
            return (m_strFilePath + m_strFileName);
        }
        public string GetFilePath()
        {
            return m_strFilePath;
        }
        public string GetFileNameExt()
        {
            string pszFileNameExt;
            if (!String.IsNullOrEmpty(m_strFileExt))
            {
                pszFileNameExt = m_strFileName + "." + m_strFileExt;
            }
            else
            {
                pszFileNameExt = m_strFileName;
            }
            return pszFileNameExt;
        }
        public string GetFileName()
        {
            return m_strFileName;
        }
        public string GetFileExt()
        {
            return m_strFileExt;
        }
        /// <summary>
        /// Only backslashes mark folders here. The position of each one in the folder string is
        /// collected first.
        /// </summary>
        public string GetAbbPathNameExt(int nMaxLen)
        {
            string pathNameExt = GetFilePathNameExt();
            string path = GetFilePath();
            string fileNameExt = GetFileNameExt();
            int nIdx = 0;
            List<int> aIdx = new List<int>();
            while ((nIdx = path.IndexOf('\\', nIdx)) != -1)
            {
                aIdx.Add(nIdx);
                nIdx++;
            }
            int nPacketCnt = aIdx.Count;

            int i = 1;
            string strPath = path;
            // Keeps the first folder and tries ever shorter tails. For "C:\a\b\c\" the tries are
            // "C:\...\b\c\", "C:\...\c\" and "C:\...\", each followed by the file name, and the
            // first that fits nMaxLen is returned. A path that already fits skips the loop.
            while (i < nPacketCnt && pathNameExt.Length > nMaxLen)
            {
                strPath = path.Remove(aIdx[0] + 1) + "..." + path.Substring(aIdx[i], path.Length - aIdx[i]);
                i++;
                pathNameExt = strPath + fileNameExt;
                if (pathNameExt.Length <= nMaxLen)
                {
                    return pathNameExt;
                }
            }
            // When no abbreviation fits, only the file name and extension are returned, even if
            // that still exceeds nMaxLen.
            if (pathNameExt.Length > nMaxLen)
            {
                pathNameExt = fileNameExt;
            }

            return pathNameExt;
        }
        public bool FileExists()
        {
            FileInfo fileInfo = new FileInfo(GetFilePathNameExt());
            return fileInfo.Exists;
        }
        /// <summary>
        /// Uses its arguments, not the stored path. It returns false when the source is missing,
        /// and CopyTo with overwrite false throws if the target already exists.
        /// </summary>
        public bool CopyFile(string strName, string strNewName)
        {
            FileInfo fileInfo = new FileInfo(strName);
            if (fileInfo.Exists == true)
            {
                fileInfo.CopyTo(strNewName, false);
                return (true);
            }
            return (false);
        }
    }
}
