using System;
using System.IO;
using System.Xml;

namespace gdbAdapter
{
    /// <summary>What the database's native entry points (DBAdapter's _gdb* functions) do with the document.</summary>
    public partial class GdbDocument
    {
        /// <summary>Module of the nonlinear dynamic models (.ndb, .lip, .slq), whose sub-module is the moving type.</summary>
        private const uint MovingModule = 64;

        /// <summary>Product moving type (D_PRODUCT_MOVING): the sub-module of a nonlinear dynamic model (1 FLIP, 3 LIQCA), else 0.</summary>
        public uint MovingType => Module == MovingModule ? SubModule : 0;

        /// <summary>Copies up to <paramref name="nCount"/> pending updates (D_CMD code, key) into the arrays and takes them out of the buffer.</summary>
        public bool FillUpdateBuffer(int nCount, int[] cmds, int[] keys)
        {
            if (cmds == null || keys == null) return false;
            int n = Math.Min(Math.Min(nCount, _bufCmd.Count), Math.Min(cmds.Length, keys.Length));
            for (int i = 0; i < n; i++)
            {
                cmds[i] = _bufCmd[i];
                keys[i] = (int)_bufKey[i];
            }
            _bufCmd.RemoveRange(0, n);
            _bufKey.RemoveRange(0, n);
            return true;
        }

        /// <summary>Opens the document file; false when it cannot be read as a document.</summary>
        public static bool TryOpen(string path)
        {
            try
            {
                Open(path);
                return true;
            }
            catch (Exception e) when (e is IOException || e is XmlException || e is UnauthorizedAccessException || e is ArgumentException || e is FormatException || e is OverflowException)
            {
                return false;
            }
        }

        /// <summary>Saves to <paramref name="path"/>; false when the file cannot be written.</summary>
        public bool TrySave(string path)
        {
            try
            {
                Save(path);
                return true;
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException || e is ArgumentException || e is NotSupportedException)
            {
                return false;
            }
        }

        /// <summary>Puts a D_CMD code and key in the update buffer without making it an undo step (view changes such as labels).</summary>
        public void Buffer(int cmd, uint key)
        {
            _bufCmd.Add(cmd);
            _bufKey.Add(key);
        }

        /// <summary>Asks the observers to redraw (D_UPDATE._BUFFER_AFTER with bDirectDrawLabel), with whatever is in the buffer.</summary>
        public void Redraw()
        {
            Snapshot();
            NotifyFunc?.Invoke(D_UPDATE._BUFFER_AFTER, 0, 0, true);
        }
    }
}
