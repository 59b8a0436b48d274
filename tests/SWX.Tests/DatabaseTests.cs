/*
 * Exercises the model database through the DBAdapter returned by GetDocPoint and its sub-adapters.
 * The tests create, open and save documents, add records and look them up by key and name, and
 * step through undo and redo. They also check that unit controls and combo boxes follow database
 * changes, and that module flags follow the current document. Change notices reach a test observer
 * connected with NotifyCtrl in the constructor, and Dispose disconnects it, closes the document
 * and removes the temporary folder. The "WinForms" collection keeps these tests from running in
 * parallel with the other classes in that collection.
 */
using System;
using System.Collections.Generic;
using System.IO;
using GTS2D_adp;
using gdbAdapter;
using Xunit;

namespace SWX.Tests
{
    /// <summary>The model database (gdbAdapter) as GTS2D_adp's DBAdapter and controls use it.</summary>
    [Collection("WinForms")]
    public class DatabaseTests : IDisposable
    {
        /// <summary>Records what UpdateFromDB hands the observers: hint, D_CMD code, key.</summary>
        private class Observer : DBUpdateConnector
        {
            /// <summary>
            /// Each entry is one buffered change: the hint passed to notifyUpdate, the command
            /// code, and the record key.
            /// </summary>
            public readonly List<(int hint, int cmd, int key)> Seen = new List<(int, int, int)>();

            /// <summary>
            /// Reads the first NCurrentBufferSize entries of the adapter's UpdateCommand and
            /// UpdateKey arrays at notification time and tags each with lHint; the other parameters
            /// are ignored.
            /// </summary>
            public void notifyUpdate(int lHint, int nDBID, int nCMD, bool bDirectDrawLabel)
            {
                DBAdapter db = DBAdapter.GetDocPoint();
                for (int i = 0; i < db.NCurrentBufferSize; i++)
                    Seen.Add((lHint, db.UpdateCommand[i], db.UpdateKey[i]));
            }
        }

        private readonly DBAdapter _db = DBAdapter.GetDocPoint();
        private readonly Observer _observer = new Observer();
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "SWX.Tests." + Guid.NewGuid().ToString("N"));

        public DatabaseTests()
        {
            Directory.CreateDirectory(_dir);
            NotifyCtrl.connect(_observer);
        }

        public void Dispose()
        {
            NotifyCtrl.disconnect(_observer);
            _db.OnCloseDocument();
            Directory.Delete(_dir, true);
        }

        /// <summary>
        /// Three samples at 0.01 s spacing, with data type 1 unless the test says otherwise.
        /// </summary>
        private static T_THFC_CS Thfc(string name, int dataType = 1) => new T_THFC_CS
        {
            strName = name,
            nThlcDataType = dataType,
            aTime = new List<double> { 0, 0.01, 0.02 },
            aValue = new List<double> { 0, 0.25, -0.125 },
        };

        private string WriteFile(string name, string text)
        {
            string path = Path.Combine(_dir, name);
            File.WriteAllText(path, text);
            return path;
        }

        [Fact]
        public void RecordAddedThroughAdapter_ComesBackByKeyAndName_AndReachesObserver()
        {
            Assert.True(_db.OnNewDocument((uint)D_PGM_MODULE_TYPE._PGM_TYPE_DYNAMIC, 0));

            // A key of 0 is what the lookup yields for a missing name, so the next assertion
            // checks the add really stored the record.
            Assert.True(_db.dynaAdapter.AddThfc(Thfc("EQ-1")));

            uint key = _db.dynaAdapter.GetThfcKey("EQ-1");
            Assert.NotEqual(0u, key);
            var back = new T_THFC_CS();
            Assert.True(_db.dynaAdapter.GetThfc(key, back));
            Assert.Equal("EQ-1", back.strName);
            Assert.Equal(new[] { 0, 0.25, -0.125 }, back.aValue);
            // Adding a record sends a _BUFFER_AFTER notice carrying THFC_ADD and the new key.
            Assert.Contains((D_UPDATE._BUFFER_AFTER, D_CMD.THFC_ADD, (int)key), _observer.Seen);
        }

        [Fact]
        public void HandWrittenDocument_SavedThenOpened_GivesTheSameRecords()
        {
            // A hand-written model is XML: a gdb root with module and subModule attributes, and
            // one element per record carrying its key and fields as attributes, with list fields
            // written space-separated.
            string path = WriteFile("model.snb",
                "<gdb module=\"32\" subModule=\"0\">\n" +
                "  <MESH key=\"1\" strName=\"Ground\" aElemK=\"1 2 3\" />\n" +
                "  <NODE key=\"7\" x=\"1.5\" z=\"-2\" />\n" +
                "</gdb>\n");
            Assert.True(_db.OnOpenDocument(path, false));
            Assert.True(_db.dynaAdapter.AddThfc(Thfc("EQ-2")));

            // OnSaveDocument takes no path, so it writes back to the file that was opened;
            // reopening that file proves the added function was saved with the hand-written
            // records.
            Assert.True(_db.OnSaveDocument());
            Assert.True(_db.OnOpenDocument(path, false));

            uint module = 0, subModule = 0;
            _db.mainAdapter.GetCurProjModule(ref module, ref subModule);
            Assert.Equal(32u, module);
            var mesh = new T_MESH_CS();
            Assert.True(_db.meshAdapter.GetMesh(_db.meshAdapter.GetMeshKey("Ground"), mesh));
            Assert.Equal(new uint[] { 1, 2, 3 }, mesh.aElemK);
            var node = new T_NODE_CS();
            Assert.True(_db.meshAdapter.GetNode(7, node));
            Assert.Equal(-2.0, node.z);
            var thfc = new T_THFC_CS();
            Assert.True(_db.dynaAdapter.GetThfc(_db.dynaAdapter.GetThfcKey("EQ-2"), thfc));
            Assert.Equal(new[] { 0, 0.01, 0.02 }, thfc.aTime);
        }

        [Fact]
        public void OpeningAFileThatIsNoDocument_FailsAndLeavesNoDocumentOpen()
        {
            string path = WriteFile("broken.snb", "not a model");

            // Text that is not a model makes the open fail, and isConnectDB then reports no open
            // document.
            Assert.False(_db.OnOpenDocument(path, false));

            Assert.False(_db.isConnectDB());
        }

        [Fact]
        public void UnitText_ConvertsItsValueWhenTheUnitSystemChanges()
        {
            Assert.True(_db.OnNewDocument((uint)D_PGM_MODULE_TYPE._PGM_TYPE_DYNAMIC, 0));
            using (var text = new UnitText())
            using (var label = new UnitLable())
            {
                text.SetUnitType(D_UNITSYS._LENGTH);
                text.SetValue(1.5);
                label.SetUnitType(D_UNITSYS._STRESS);
                // Reading Handle forces each control to create its window handle so it can take
                // part in unit changes; h1 and h2 are not used otherwise.
                IntPtr h1 = text.Handle, h2 = label.Handle;
                Assert.Equal("kN/m^2", label.Text);

                var mm = new D_UNIT_INDEX(true) { nBase_Length = D_UNITSYS_LENGTH._INDEX_MM };
                Assert.True(_db.mainAdapter.SetUnitIndexCurrent(mm));

                // 1.5 in the starting metre unit reads back as 1500 once the base length becomes
                // millimetres, and the stress label follows with kN/mm^2.
                Assert.Equal(1500.0, text.GetValue(), 9);
                Assert.Equal("kN/mm^2", label.Text);
            }
        }

        [Fact]
        public void ThfcComboBox_ShowsARecordAddedAfterItWasFilled()
        {
            Assert.True(_db.OnNewDocument((uint)D_PGM_MODULE_TYPE._PGM_TYPE_DYNAMIC, 0));
            Assert.True(_db.dynaAdapter.AddThfc(Thfc("EQ-1")));
            using (var combo = new ThfcComboBox())
            {
                IntPtr h = combo.Handle;
                // ChangeType(0) fills the list; only EQ-1, with data type 1, exists at that point.
                combo.ChangeType(0);
                Assert.Single(combo.Items);

                Assert.True(_db.dynaAdapter.AddThfc(Thfc("EQ-2", 0)));
                Assert.True(_db.dynaAdapter.AddThfc(Thfc("FORCE-1", 2)));

                // The combo picks up EQ-2 (type 0) without being refilled, but leaves out FORCE-1
                // (type 2).
                Assert.True(combo.Exist(_db.dynaAdapter.GetThfcKey("EQ-2")));
                Assert.False(combo.Exist(_db.dynaAdapter.GetThfcKey("FORCE-1")));
                Assert.Equal(2, combo.Items.Count);
            }
        }

        [Fact]
        public void UndoAndRedo_PutRecordsBackAndAnnounceThem()
        {
            Assert.True(_db.OnNewDocument((uint)D_PGM_MODULE_TYPE._PGM_TYPE_DYNAMIC, 0));
            Assert.True(_db.dynaAdapter.AddThfc(Thfc("A")));
            uint key = _db.dynaAdapter.GetThfcKey("A");
            Assert.True(_db.dynaAdapter.ModifyThfc(key, Thfc("B")));
            object[] undo;
            // The add and the modify make two undo entries.
            Assert.Equal(2, _db.GetUndoList(out undo));
            _observer.Seen.Clear();

            // Each ExecuteUndo(1) steps back one entry. The first undo restores the name A and
            // announces it as a modify, and the second removes the record and announces a delete.
            // With the list then empty, a third undo fails.
            Assert.True(_db.ExecuteUndo(1));
            Assert.Equal(key, _db.dynaAdapter.GetThfcKey("A"));
            Assert.Contains((D_UPDATE._BUFFER_AFTER, D_CMD.THFC_MFD, (int)key), _observer.Seen);

            Assert.True(_db.ExecuteUndo(1));
            Assert.False(_db.dynaAdapter.GetThfc(key, new T_THFC_CS()));
            Assert.Contains((D_UPDATE._BUFFER_AFTER, D_CMD.THFC_DEL, (int)key), _observer.Seen);
            Assert.False(_db.ExecuteUndo(1));

            // Redoing both steps brings back the record under its old key with the modified name
            // B.
            Assert.True(_db.ExecuteRedo(2));
            Assert.Equal(key, _db.dynaAdapter.GetThfcKey("B"));
        }

        [Fact]
        public void NodeLabelToggle_HidesAllWhenAnyIsShownThenShowsAll()
        {
            string path = WriteFile("labels.snb",
                "<gdb module=\"32\" subModule=\"0\">\n" +
                "  <MESH key=\"1\" strName=\"Ground\" />\n" +
                "  <MESH key=\"2\" strName=\"Wall\" />\n" +
                "</gdb>\n");
            Assert.True(_db.OnOpenDocument(path, false));
            var label = new T_LABELINFO_CS();
            label.Set(D_LABEL._NODE_ID, D_CMD.NODE_CMD, 2, true, false);
            Assert.True(_db.mainAdapter.UpdateLabel(label));
            Func<uint, bool> shown = mesh => _db.mainAdapter.GetLabelInfo((uint)D_LABELINFO._MESH, mesh, (uint)D_CMD.NODE_CMD, (uint)D_LABELKIND._TXT);

            // The label set through UpdateLabel leaves a node label shown, so the first toggle
            // hides node labels on both meshes and the second shows them on both.
            CommandManager.ShowHideNodeLabel((uint)D_LABELKIND._TXT);
            Assert.False(shown(1));
            Assert.False(shown(2));

            CommandManager.ShowHideNodeLabel((uint)D_LABELKIND._TXT);
            Assert.True(shown(1));
            Assert.True(shown(2));
        }

        [Fact]
        public void MovingTypeAndFlip_FollowTheModuleOfTheNewDocument()
        {
            // IsFLIP, GetMovingNationType and IsMovingNationType are static and report on whatever
            // document was opened last, so each OnNewDocument changes their answers.
            Assert.True(_db.OnNewDocument((uint)D_PGM_MODULE_TYPE._PGM_TYPE_NONLINEAR_DYNAMIC, 1));
            Assert.True(DBAdapter.IsFLIP());

            Assert.True(_db.OnNewDocument((uint)D_PGM_MODULE_TYPE._PGM_TYPE_NONLINEAR_DYNAMIC, 3));
            Assert.False(DBAdapter.IsFLIP());
            Assert.Equal(D_PRODUCT_MOVING._LIQCA, DBAdapter.GetMovingNationType());

            Assert.True(_db.OnNewDocument((uint)D_PGM_MODULE_TYPE._PGM_TYPE_DYNAMIC, 1));
            Assert.True(DBAdapter.IsMovingNationType(D_PRODUCT_MOVING._NONE));
        }
    }
}
