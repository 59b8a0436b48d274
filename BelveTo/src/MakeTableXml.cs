/*
 * Converts a table-description XML file into a second XML file that carries per-cell merge spans,
 * style strings, alignment and colors. The parameterized constructor reads the source once and
 * fills the HINFO and RINFO merge grids from the header and record dimensions and merge units.
 * Src2Xml then rereads the source twice, first for Title and then for Data values, and pairs them
 * with the grids in row-major order, skipping merged-over cells. Property markup inside cell text
 * is turned into style, background and alignment by SplitTableRecordDataAttr. GetDistributeWidth
 * reports a flag found during that conversion, so it is meaningful only after Src2Xml.
 */
using System;
using MSWord = Microsoft.Office.Interop.Word;

using System.Xml;
using System.Xml.Linq;

namespace BelveTo
{
    #region "XML 클래스-Word XML TABLE정보 추출용"
    /// <summary>
    /// An instance describes one source file; the grids and counts set by the parameterized
    /// constructor are read later by Src2Xml and the element builders.
    /// </summary>
    class MakeTableXml
    {
        /// <summary>
        /// Rebuilt by HeaderElementSet and RecordDataSet on every Src2Xml call; Src2Xml copies them
        /// into the output root only when they contain child elements.
        /// </summary>
        private XElement HeaderElement;
        private XElement RecordsElement;

        /// <summary>
        /// Merge state of one header cell: 0 means no merge, a positive count marks the anchor of a
        /// span of that many rows or columns, and -1 marks a cell covered by a span above or to its
        /// left, which gets no output element.
        /// </summary>
        private struct HeaderInfo
        {
            public long lMergeRowCount;
            public long lMergeColCount;
        }

        /// <summary>
        /// Same encoding as HeaderInfo, applied to record cells.
        /// </summary>
        struct RecordInfo
        {
            public long lMergeRowCount;
            public long lMergeColCount;
        }

        /// <summary>
        /// Jagged grids indexed [row][column], zero-based; the row array is allocated when the
        /// row-count element is read, and the column arrays when the column-count element is read.
        /// </summary>
        private HeaderInfo[][] HINFO;
        private RecordInfo[][] RINFO;

        private string srcTableXmlPath;

        /// <summary>
        /// Grid dimensions that bound the row and column loops of the element builders; the
        /// constructor presets all four to 1 before reading.
        /// </summary>
        private long lHeaderTotRow;
        private long lHeaderTotCol;
        private long lRecordTotRow;
        private long lRecordTotCol;
        /// <summary>
        /// Height of the repeating record block, used as the step for repeated column merges; it
        /// grows as merge units are read, so its value depends on the order of units in the file.
        /// </summary>
        private long lRecordHeadRowMaxCnt;

        /// <summary>
        /// Written out as the HeaderRepeat attribute, as 1 or 0.
        /// </summary>
        private bool bHeaderFlag;
        /// <summary>
        /// When true, each record merge unit is stamped down the whole record grid instead of being
        /// applied once.
        /// </summary>
        private bool bRecMergeRepeat;
        /// <summary>
        /// Holds the last DISTWID value seen while splitting cell properties.
        /// </summary>
        private bool bDistributeWidth;

        /// <summary>
        /// Leaves the grids null, the counts zero and the source path unset; only bDistributeWidth
        /// gets a value here.
        /// </summary>
        public MakeTableXml()
        {
            bDistributeWidth = false;
        }

        /// <summary>
        /// Reads the source once, up to the end tag of Header and then up to the end tag of
        /// MergeRecord, filling the merge grids. A blank or whitespace strRecRepeatOpt counts as 1;
        /// any other text must parse as an integer or int.Parse throws, and only the value 1 turns
        /// on repeated record merges.
        /// </summary>
        public MakeTableXml(string filePath, string strRecRepeatOpt)
        {
            XmlTextReader readXml = null;

            this.srcTableXmlPath = filePath;

            int nRecRepeatOpt = 1;
            if (strRecRepeatOpt.Trim() == "")
                nRecRepeatOpt = 1;
            else
                nRecRepeatOpt = int.Parse(strRecRepeatOpt);
            this.bRecMergeRepeat = (nRecRepeatOpt == 1 ? true : false);

            this.bHeaderFlag = false;

            bool bBreakFlag = false;


            long startCellNumber = 0;
            long startRowNumber = 0;
            long cellMergeCount = 0;
            long rowMergeCount = 0;

            // These act as defaults when the source lacks a count element; the grids themselves
            // exist only once the count elements have been read.
            this.lHeaderTotRow = this.lHeaderTotCol = this.lRecordTotRow = this.lRecordTotCol = 1;
            try
            {
                readXml = new XmlTextReader(this.srcTableXmlPath);
                // Turns off resolution of external resources such as DTDs while reading the
                // source.
                readXml.XmlResolver = null;
                //Table 속성 가져오기
                while (readXml.Read())
                {
                    if (readXml.IsStartElement())
                    {
                        // Self-closing elements have no text to read, so they are passed over.
                        if (readXml.IsEmptyElement) ; //Empty Element Pass
                        else
                        {
                            if (readXml.Name.Equals("HeaderRowCount"))
                            {
                                lHeaderTotRow = long.Parse(readXml.ReadString());
                                // HeaderRowCount must come before HeaderColCount, because the
                                // column arrays are allocated per row inside the HeaderColCount
                                // branch.
                                HINFO = new HeaderInfo[lHeaderTotRow][];
                            }

                            if (readXml.Name.Equals("HeaderColCount"))
                            {
                                lHeaderTotCol = long.Parse(readXml.ReadString());

                                for (int i = 0; i < lHeaderTotRow; i++)
                                {
                                    HINFO[i] = new HeaderInfo[lHeaderTotCol];

                                    for (int j = 0; j < lHeaderTotCol; j++)
                                    {
                                        HINFO[i][j].lMergeRowCount = 0;
                                        HINFO[i][j].lMergeColCount = 0;
                                    }
                                }
                            }

                            // bool.Parse accepts only True or False, in any letter case, and
                            // throws on any other text.
                            if (readXml.Name.Equals("HeaderRepeat"))
                                bHeaderFlag = bool.Parse(readXml.ReadString());
                            // Reads children until MergeRowCount, which must be the last child.
                            // Start numbers are 1-based in the file and shifted to 0-based here.
                            // Any other non-empty child sets bBreakFlag, which ends all parsing
                            // and leaves the record grid unbuilt.
                            if (readXml.Name.Equals("MergeRowUnit"))
                            {
                                startCellNumber = 0;
                                startRowNumber = 0;
                                rowMergeCount = 0;
                                while (readXml.Read())
                                {
                                    if (readXml.IsStartElement() && !readXml.IsEmptyElement)
                                    {
                                        if (readXml.Name.Equals("StartColNumber"))
                                            startCellNumber = long.Parse(readXml.ReadString()) - 1;
                                        else if (readXml.Name.Equals("StartRowNumber"))
                                            startRowNumber = long.Parse(readXml.ReadString()) - 1;
                                        else if (readXml.Name.Equals("MergeRowCount"))
                                        {
                                            rowMergeCount = long.Parse(readXml.ReadString());
                                            break;
                                        }
                                        else
                                        {
                                            bBreakFlag = true;
                                            break;
                                        }
                                    }
                                }

                                if (bBreakFlag)
                                    break;

                                // The first unit to claim an anchor keeps its count; a later unit
                                // with the same start cannot overwrite it.
                                if (HINFO[startRowNumber][startCellNumber].lMergeRowCount == 0)
                                    HINFO[startRowNumber][startCellNumber].lMergeRowCount = rowMergeCount;

                                // Marks the cells below the anchor as covered. Example:
                                // StartRowNumber 2, StartColNumber 1 and MergeRowCount 3 give
                                // HINFO[1][0] = 3 and HINFO[2][0] = HINFO[3][0] = -1.
                                for (int i = (int)startRowNumber + 1; i < rowMergeCount + startRowNumber; i++)
                                    HINFO[i][startCellNumber].lMergeRowCount = -1;

                            }

                            // Same layout as MergeRowUnit, but it ends at MergeColCount and the
                            // span runs rightward along the start row.
                            if (readXml.Name.Equals("MergeColUnit"))
                            {
                                startCellNumber = 0;
                                startRowNumber = 0;
                                rowMergeCount = 0;
                                while (readXml.Read())
                                {
                                    if (readXml.IsStartElement() && !readXml.IsEmptyElement)
                                    {
                                        if (readXml.Name.Equals("StartColNumber"))
                                            startCellNumber = long.Parse(readXml.ReadString()) - 1;
                                        else if (readXml.Name.Equals("StartRowNumber"))
                                            startRowNumber = long.Parse(readXml.ReadString()) - 1;
                                        else if (readXml.Name.Equals("MergeColCount"))
                                        {
                                            cellMergeCount = long.Parse(readXml.ReadString());
                                            break;
                                        }
                                        else
                                        {
                                            bBreakFlag = true;
                                            break;
                                        }
                                    }
                                }

                                if (bBreakFlag)
                                    break;

                                if (HINFO[startRowNumber][startCellNumber].lMergeColCount == 0)
                                    HINFO[startRowNumber][startCellNumber].lMergeColCount = cellMergeCount;

                                // Example: StartRowNumber 1, StartColNumber 2 and MergeColCount 2
                                // give HINFO[0][1] = 2 and HINFO[0][2] = -1.
                                for (int i = (int)startCellNumber + 1; i < cellMergeCount + startCellNumber; i++)
                                    HINFO[startRowNumber][i].lMergeColCount = -1;
                            }

                        }
                    }
                    else
                    {
                        // The end tag of Header closes the header pass; the same reader then
                        // continues into the record section.
                        if (readXml.Name.Equals("Header"))
                            break;
                    }

                    if (bBreakFlag)
                        break;
                } //end of while(readXml.Read())


                //Record 속성 가져오기
                lRecordHeadRowMaxCnt = 0;

                // The record pass is skipped when the header pass stopped on an unexpected child,
                // which leaves RINFO null.
                if (!bBreakFlag)
                {
                    while (readXml.Read())
                    {
                        if (readXml.IsStartElement())
                        {
                            if (readXml.IsEmptyElement) ; //Empty Element Pass
                            else
                            {
                                if (readXml.Name.Equals("RecordRowCount"))
                                {
                                    lRecordTotRow = long.Parse(readXml.ReadString());
                                    // As with the header, RecordRowCount must come before
                                    // RecordColCount.
                                    RINFO = new RecordInfo[lRecordTotRow][];
                                }

                                if (readXml.Name.Equals("RecordColCount"))
                                {
                                    lRecordTotCol = long.Parse(readXml.ReadString());
                                    for (int i = 0; i < lRecordTotRow; i++)
                                    {
                                        RINFO[i] = new RecordInfo[lRecordTotCol];

                                        for (int j = 0; j < lRecordTotCol; j++)
                                        {
                                            RINFO[i][j].lMergeRowCount = 0;
                                            RINFO[i][j].lMergeColCount = 0;
                                        }
                                    }
                                }

                                if (readXml.Name.Equals("MergeRowUnit"))
                                {
                                    startCellNumber = 0;
                                    startRowNumber = 0;
                                    rowMergeCount = 0;
                                    while (readXml.Read())
                                    {
                                        if (readXml.IsStartElement() && !readXml.IsEmptyElement)
                                        {
                                            if (readXml.Name.Equals("StartColNumber"))
                                                startCellNumber = long.Parse(readXml.ReadString()) - 1;
                                            else if (readXml.Name.Equals("StartRowNumber"))
                                                startRowNumber = long.Parse(readXml.ReadString()) - 1;
                                            else if (readXml.Name.Equals("MergeRowCount"))
                                            {
                                                rowMergeCount = long.Parse(readXml.ReadString());
                                                break;
                                            }
                                            else
                                            {
                                                bBreakFlag = true;
                                                break;
                                            }
                                        }
                                    }

                                    if (bBreakFlag)
                                        break;

                                    // In repeat mode the block height grows to the furthest row
                                    // that the first span reaches, and the span is stamped every
                                    // rowMergeCount rows from the start row to the end of the
                                    // grid.
                                    if (bRecMergeRepeat)
                                    {
                                        if (startRowNumber + rowMergeCount > lRecordHeadRowMaxCnt)
                                            lRecordHeadRowMaxCnt = startRowNumber + rowMergeCount;
                                        // Example: start row 0, count 2 and 6 record rows put
                                        // anchors of 2 at rows 0, 2 and 4 and mark rows 1, 3 and 5
                                        // as -1; the block height becomes 2.
                                        for (int k = (int)startRowNumber; k < lRecordTotRow; k += (int)rowMergeCount)
                                        {
                                            // Unlike the single-shot branch, this branch
                                            // overwrites an existing anchor value.
                                            RINFO[k][startCellNumber].lMergeRowCount = rowMergeCount;

                                            for (int i = k + 1; i < rowMergeCount + k; i++)
                                                RINFO[i][startCellNumber].lMergeRowCount = -1;
                                        }
                                    }
                                    else
                                    {
                                        // The single-shot branch follows the header rules: the
                                        // first claim on an anchor wins, and only the cells inside
                                        // the span are marked -1.
                                        if (RINFO[startRowNumber][startCellNumber].lMergeRowCount == 0)
                                            RINFO[startRowNumber][startCellNumber].lMergeRowCount = rowMergeCount;

                                        for (int i = (int)startRowNumber + 1; i < rowMergeCount + startRowNumber; i++)
                                            RINFO[i][startCellNumber].lMergeRowCount = -1;
                                    }
                                }

                                if (readXml.Name.Equals("MergeColUnit"))
                                {
                                    startCellNumber = 0;
                                    startRowNumber = 0;
                                    rowMergeCount = 0;
                                    while (readXml.Read())
                                    {
                                        if (readXml.IsStartElement() && !readXml.IsEmptyElement)
                                        {
                                            if (readXml.Name.Equals("StartColNumber"))
                                                startCellNumber = long.Parse(readXml.ReadString()) - 1;
                                            else if (readXml.Name.Equals("StartRowNumber"))
                                                startRowNumber = long.Parse(readXml.ReadString()) - 1;
                                            else if (readXml.Name.Equals("MergeColCount"))
                                            {
                                                cellMergeCount = long.Parse(readXml.ReadString());
                                                break;
                                            }
                                            else
                                            {
                                                bBreakFlag = true;
                                                break;
                                            }
                                        }
                                    }

                                    if (bBreakFlag)
                                        break;

                                    // Repeat mode for column spans. The step is the block height
                                    // from earlier units (at least 1), so MergeRowUnit entries
                                    // must come before MergeColUnit entries for the pattern to
                                    // line up; here the start row alone raises the height.
                                    // Example: height 2, start row 0, column 1, count 3 and 6 rows
                                    // set RINFO[k][1] = 3 and RINFO[k][2] = RINFO[k][3] = -1 for k
                                    // = 0, 2 and 4.
                                    if (bRecMergeRepeat)
                                    {
                                        if (startRowNumber > lRecordHeadRowMaxCnt)
                                            lRecordHeadRowMaxCnt = startRowNumber;
                                        long lRepeatStep = (lRecordHeadRowMaxCnt > 0 ? lRecordHeadRowMaxCnt : 1);
                                        for (int k = (int)startRowNumber; k < lRecordTotRow; k += (int)lRepeatStep)
                                        {
                                            RINFO[k][startCellNumber].lMergeColCount = cellMergeCount;
                                            for (int i = (int)startCellNumber + 1; i < cellMergeCount + startCellNumber; i++)
                                                RINFO[k][i].lMergeColCount = -1;
                                        }
                                    }
                                    else
                                    {
                                        if (RINFO[startRowNumber][startCellNumber].lMergeColCount == 0)
                                            RINFO[startRowNumber][startCellNumber].lMergeColCount = cellMergeCount;

                                        for (int i = (int)startCellNumber + 1; i < cellMergeCount + startCellNumber; i++)
                                            RINFO[startRowNumber][i].lMergeColCount = -1;
                                    }

                                }
                            }
                        }
                        else
                        {
                            // The end tag of MergeRecord finishes parsing; RecordDataSet reads the
                            // Data values later.
                            if (readXml.Name.Equals("MergeRecord"))
                                break;
                        }

                        if (bBreakFlag)
                            break;
                    } // end of while(readXml.Read())
                }
            }
            finally
            {
                // Closing in finally releases the file even when a Parse call throws partway
                // through.
                if (readXml != null)
                    readXml.Close();
            }
        }

        /// <summary>
        /// Builds both sections from the grids and the source file, wraps them in a DRGTable root
        /// and saves it to a new temporary file whose path is returned; the caller is responsible
        /// for that file. An empty section is left out because XElement ignores null content. Each
        /// call rebuilds both sections and creates another temporary file.
        /// </summary>
        public string Src2Xml(WordControl.GEN_SETUP tblHeaderFont, WordControl.GEN_SETUP tblCellFont)
        {
            string FilePath = "";

            //Set Header Data
            HeaderElementSet(tblHeaderFont);

            //Set Record Data
            RecordDataSet(tblCellFont);

            XElement rootElement = new XElement("DRGTable",
                        (HeaderElement.HasElements == true ? new XElement(HeaderElement) : null),
                        (RecordsElement.HasElements == true ? new XElement(RecordsElement) : null)
                        );

            FilePath = System.IO.Path.GetTempFileName();
            rootElement.Save(FilePath);

            return FilePath;
        }

        /// <summary>
        /// Every header row gets the same style and bgcolor, taken from tblHeaderFont; per-cell
        /// styles come only from property markup inside each Title. Font names use '*' in place of
        /// spaces, and the stars are turned back into spaces here.
        /// </summary>
        private void HeaderElementSet(WordControl.GEN_SETUP tblHeaderFont)
        {
            HeaderElement = new XElement("Header",
                new XAttribute("HeaderRepeat", (bHeaderFlag == true ? "1" : "0")));

            for (int i = 0; i < lHeaderTotRow; i++)
            {
                string sTableStyle = string.Empty;

                if (tblHeaderFont.sFontName != string.Empty)
                {
                    string fName = tblHeaderFont.sFontName;
                    fName = fName.Replace("*", " ");
                    sTableStyle = sTableStyle + "font-family:'" + fName + "'; ";
                }

                if (tblHeaderFont.iSize > 0)
                    sTableStyle = sTableStyle + "font-size:" + tblHeaderFont.iSize + "pt; ";

                if (tblHeaderFont.bBold == true)
                    sTableStyle = sTableStyle + "font-weight:bold; ";

                if (tblHeaderFont.bItalic == true)
                    sTableStyle = sTableStyle + "font-style:italic; ";

                // A negative iColor adds no color; otherwise the value is written as six hex
                // digits, so 255 becomes #0000FF.
                if (tblHeaderFont.iColor > -1)
                    sTableStyle = sTableStyle + "color:#" + String.Format("{0:X6}", tblHeaderFont.iColor) + "; ";

                if (tblHeaderFont.iUnderline == 1)
                    sTableStyle = sTableStyle + "text-decoration:underline; ";

                // Unlike the font color, bgcolor has no guard and is always written.
                HeaderElement.Add(new XElement("HeaderRow",
                    new XAttribute("style", sTableStyle),
                    new XAttribute("bgcolor", "#" + String.Format("{0:X6}", tblHeaderFont.iShapeColor))
                    ));
            }

            // 헤더셀 속성정보 가져오기
            XmlTextReader readXml = null;
            // A second reader starts again at the top of the source, so Title values are consumed
            // in document order.
            readXml = new XmlTextReader(this.srcTableXmlPath);
            readXml.XmlResolver = null;

            long hRIdx = 0;
            foreach (XElement rowElement in HeaderElement.Elements("HeaderRow"))
            {
                for (int hCIdx = 0; hCIdx < lHeaderTotCol; hCIdx++)
                {
                    // Covered cells (-1) get no HeaderCol and consume no Title, so the source must
                    // hold one Title per visible cell in row-major order. Once the Titles run out,
                    // the reader stays at the end and every later cell gets empty text.
                    if (HINFO[hRIdx][hCIdx].lMergeRowCount >= 0 && HINFO[hRIdx][hCIdx].lMergeColCount >= 0)
                    {
                        string strVal = "";
                        while (readXml.Read())
                        {
                            if (readXml.IsStartElement())
                            {
                                if (readXml.IsEmptyElement) ; //Empty Element Pass
                                else
                                {
                                    if (readXml.Name.Equals("Title"))
                                    {
                                        strVal = readXml.ReadString();
                                        break;
                                    }
                                }
                            }
                        }

                        string xValue = "", styleStr = "", bgcStr = "", alignStr = "";
                        SplitTableRecordDataAttr(strVal, ref xValue, ref styleStr, ref bgcStr, ref alignStr);

                        // XML 파일 생성. Align 속성의 우선순위 : Cell => Header => Record
                        if (alignStr == string.Empty) alignStr = tblHeaderFont.sAlign;

                        // Merge attributes appear only on anchor cells with a positive count;
                        // Align, style and bgcolor appear only when they are non-empty.
                        rowElement.Add(new XElement("HeaderCol",
                            (HINFO[hRIdx][hCIdx].lMergeRowCount <= 0 ? null : new XAttribute("MergeRow", HINFO[hRIdx][hCIdx].lMergeRowCount)),
                            (HINFO[hRIdx][hCIdx].lMergeColCount <= 0 ? null : new XAttribute("MergeCol", HINFO[hRIdx][hCIdx].lMergeColCount)),
                            (alignStr.Equals("") ? null : new XAttribute("Align", alignStr)),
                            (styleStr.Equals("") ? null : new XAttribute("style", styleStr)),
                            (bgcStr.Equals("") ? null : new XAttribute("bgcolor", bgcStr)),
                            new XText(xValue)
                            ));
                    }
                }
                hRIdx++;
            }

            if (readXml != null)
                readXml.Close();

        }

        private void RecordMergeInfoSet()
        {
        }

        /// <summary>
        /// Mirrors HeaderElementSet for the record section: one Record per record row, styled from
        /// tblCellFont, then one Data child per visible cell, filled from successive Data elements
        /// of the source. The merge attributes are named MergeRowCount and MergeColCount here, not
        /// MergeRow and MergeCol as in the header.
        /// </summary>
        private void RecordDataSet(WordControl.GEN_SETUP tblCellFont)
        {
            RecordsElement = new XElement("Records");

            for (int i = 0; i < lRecordTotRow; i++)
            {
                string sTableStyle = string.Empty;

                if (tblCellFont.sFontName != string.Empty)
                {
                    string fName = tblCellFont.sFontName;
                    fName = fName.Replace("*", " ");
                    sTableStyle = sTableStyle + "font-family:'" + fName + "'; ";
                }

                if (tblCellFont.iSize > 0)
                    sTableStyle = sTableStyle + "font-size:" + tblCellFont.iSize + "pt; ";

                if (tblCellFont.bBold == true)
                    sTableStyle = sTableStyle + "font-weight:bold; ";

                if (tblCellFont.bItalic == true)
                    sTableStyle = sTableStyle + "font-style:italic; ";

                if (tblCellFont.iColor > -1)
                    sTableStyle = sTableStyle + "color:#" + String.Format("{0:X6}", tblCellFont.iColor) + "; ";

                if (tblCellFont.iUnderline == 1)
                    sTableStyle = sTableStyle + "text-decoration:underline; ";

                RecordsElement.Add(new XElement("Record",
                    new XAttribute("style", sTableStyle),
                    new XAttribute("bgcolor", "#" + String.Format("{0:X6}", tblCellFont.iShapeColor))
                    ));
            }

            // 레코드셀 속성정보 가져오기
            XmlTextReader readXml = null;
            // This reader also starts at the top of the file, so each non-empty Data element,
            // wherever it stands in the source, is taken in document order as the next cell value.
            readXml = new XmlTextReader(this.srcTableXmlPath);
            readXml.XmlResolver = null;

            long rIdx = 0;
            foreach (XElement rowElement in RecordsElement.Elements("Record"))
            {
                for (int cIdx = 0; cIdx < lRecordTotCol; cIdx++)
                {
                    // As in the header, covered cells are skipped and consume no Data element.
                    if (RINFO[rIdx][cIdx].lMergeRowCount >= 0 && RINFO[rIdx][cIdx].lMergeColCount >= 0)
                    {
                        string strVal = "";
                        while (readXml.Read())
                        {
                            if (readXml.IsStartElement())
                            {
                                if (readXml.IsEmptyElement) ; //Empty Element Pass
                                else
                                {
                                    if (readXml.Name.Equals("Data"))
                                    {
                                        strVal = readXml.ReadString();
                                        break;
                                    }
                                }
                            }
                        }

                        string xValue = "", styleStr = "", bgcStr = "", alignStr = "";
                        SplitTableRecordDataAttr(strVal, ref xValue, ref styleStr, ref bgcStr, ref alignStr);

                        // XML 파일 생성. Align 속성의 우선순위 : Cell => Header => Record
                        if (alignStr == string.Empty) alignStr = tblCellFont.sAlign;

                        rowElement.Add(new XElement("Data",
                            (RINFO[rIdx][cIdx].lMergeRowCount <= 0 ? null : new XAttribute("MergeRowCount", RINFO[rIdx][cIdx].lMergeRowCount)),
                            (RINFO[rIdx][cIdx].lMergeColCount <= 0 ? null : new XAttribute("MergeColCount", RINFO[rIdx][cIdx].lMergeColCount)),
                            (alignStr.Equals("") ? null : new XAttribute("Align", alignStr)),
                            (styleStr.Equals("") ? null : new XAttribute("style", styleStr)),
                            (bgcStr.Equals("") ? null : new XAttribute("bgcolor", bgcStr)),
                            new XText(xValue)
                            ));
                    }
                }
                rIdx++;
            }

            if (readXml != null)
                readXml.Close();
        }

        /// <summary>
        /// Splits a cell value on the DRG_CELL_PROPERTY open and close markers. Property pieces are
        /// scanned for KEY=value settings, each value running to the next space. A piece with no
        /// recognised key becomes the cell text, so when there are several such pieces the last one
        /// wins. style, bgcolor and align are reset first; newData keeps the caller's value when
        /// every piece holds a key.
        /// </summary>
        private void SplitTableRecordDataAttr(string srcData, ref string newData, ref string styleStr, ref string bgcStr, ref string alignStr)
        {
            styleStr = bgcStr = alignStr = string.Empty;

            string[] sVals = { "[DRG_CELL_PROPERTY]", "[/DRG_CELL_PROPERTY]" };
            string[] strs = srcData.Split(sVals, StringSplitOptions.None);
            // With one marker or none there are at most two pieces, and the value passes through
            // untouched with no style. Example: '[DRG_CELL_PROPERTY]SIZE=10 BOLD=TRUE
            // [/DRG_CELL_PROPERTY]Total' splits into '', 'SIZE=10 BOLD=TRUE ' and 'Total'; the
            // middle piece gives font-size:10pt and font-weight:bold, and 'Total' becomes the
            // text.
            if (strs.Length <= 2)
            {
                newData = srcData;
                return;
            }

            string str = "";
            string tStr = "";
            int tIndex = 0, subIndex = -1;
            foreach (string s in strs)
            {
                // Keys are matched on an uppercased copy, so they are case-insensitive and values
                // such as font names come out uppercased; the text itself is taken from the
                // original piece. Matching is by substring, so cell text that contains a key such
                // as SIZE= is read as properties.
                str = s.ToUpper();
                if (str == string.Empty) continue;

                // subIndex stays -1 unless at least one key is found in this piece.
                subIndex = -1;
                tIndex = str.IndexOf("FAMILY=");
                if (tIndex >= 0) //폰트 값이 존재함.
                {
                    subIndex++;
                    tStr = str.Substring(tIndex + "FAMILY=".Length);
                    tIndex = tStr.IndexOf(" ");
                    if (tIndex >= 0)
                        tStr = tStr.Substring(0, tIndex);

                    // A space ends a value, so font names encode their spaces as '*'.
                    tStr = tStr.Replace("*", " ");
                    styleStr = styleStr + "font-family:'" + tStr + "'; ";
                }

                int fontSize = 0;
                tIndex = str.IndexOf("SIZE=");
                if (tIndex >= 0)
                {
                    subIndex++;
                    tStr = str.Substring(tIndex + "SIZE=".Length);
                    tIndex = tStr.IndexOf(" ");
                    if (tIndex >= 0)
                        tStr = tStr.Substring(0, tIndex);

                    // Sizes that are not numbers or not positive are dropped.
                    if (int.TryParse(tStr, out fontSize))
                        if (fontSize > 0)
                            styleStr = styleStr + "font-size:" + fontSize + "pt; ";
                }

                tIndex = str.IndexOf("BOLD=");
                if (tIndex >= 0)
                {
                    subIndex++;
                    tStr = str.Substring(tIndex + "BOLD=".Length);
                    tIndex = tStr.IndexOf(" ");
                    if (tIndex >= 0)
                        tStr = tStr.Substring(0, tIndex);

                    // Only the value TRUE turns on bold; any other value is ignored, and ITALIC
                    // below works the same way.
                    if (tStr.Equals("TRUE"))
                        styleStr = styleStr + "font-weight:bold; ";
                }

                tIndex = str.IndexOf("ITALIC=");
                if (tIndex >= 0)
                {
                    subIndex++;
                    tStr = str.Substring(tIndex + "ITALIC=".Length);
                    tIndex = tStr.IndexOf(" ");
                    if (tIndex >= 0)
                        tStr = tStr.Substring(0, tIndex);

                    if (tStr.Equals("TRUE"))
                        styleStr = styleStr + "font-style:italic; ";
                }

                tIndex = str.IndexOf("UNDERLINE=");
                if (tIndex >= 0)
                {
                    subIndex++;
                    tStr = str.Substring(tIndex + "UNDERLINE=".Length);
                    tIndex = tStr.IndexOf(" ");
                    if (tIndex >= 0)
                        tStr = tStr.Substring(0, tIndex);

                    int nIdx = -1;
                    // Only the number 1 adds an underline.
                    if (int.TryParse(tStr, out nIdx))
                        if (nIdx == 1)
                            styleStr = styleStr + "text-decoration:underline; ";
                }

                int tInt = 0;
                tIndex = str.IndexOf("COLOR=");
                if (tIndex >= 0)
                {
                    subIndex++;
                    tStr = str.Substring(tIndex + "COLOR=".Length);
                    tIndex = tStr.IndexOf(" ");
                    if (tIndex >= 0)
                        tStr = tStr.Substring(0, tIndex);

                    // COLOR takes a decimal integer and writes it as six hex digits, so 16711680
                    // becomes #FF0000; negative values are dropped.
                    if (int.TryParse(tStr, out tInt))
                        if (tInt >= 0)
                            styleStr = styleStr + "color:#" + String.Format("{0:X6}", tInt) + "; ";
                }

                tIndex = str.IndexOf("TBWIDTH=");
                if (tIndex >= 0)
                {
                    subIndex++;
                    tStr = str.Substring(tIndex + "TBWIDTH=".Length);
                    tIndex = tStr.IndexOf(" ");
                    if (tIndex >= 0)
                        tStr = tStr.Substring(0, tIndex);
                    // Width and height are copied as given with no unit added, so TBWIDTH=50%
                    // gives width:50%;.
                    styleStr = styleStr + "width:" + tStr + ";";
                }

                tIndex = str.IndexOf("TBHEIGHT=");
                if (tIndex >= 0)
                {
                    subIndex++;
                    tStr = str.Substring(tIndex + "TBHEIGHT=".Length);
                    tIndex = tStr.IndexOf(" ");
                    if (tIndex >= 0)
                        tStr = tStr.Substring(0, tIndex);
                    styleStr = styleStr + "height:" + tStr + ";";
                }

                tIndex = str.IndexOf("ALIGN=");
                if (tIndex >= 0)
                {
                    subIndex++;
                    tStr = str.Substring(tIndex + "ALIGN=".Length);
                    tIndex = tStr.IndexOf(" ");
                    // ALIGN is kept only when a space follows its value, so a value at the very
                    // end of a piece is dropped. Values from several pieces are concatenated.
                    if (tIndex >= 0)
                    {
                        tStr = tStr.Substring(0, tIndex);
                        alignStr = alignStr + tStr.ToLower();
                    }
                }

                tInt = 0;
                tIndex = str.IndexOf("SHAPE=");
                if (tIndex >= 0)
                {
                    subIndex++;
                    tStr = str.Substring(tIndex + "SHAPE=".Length);
                    tIndex = tStr.IndexOf(" ");
                    if (tIndex >= 0)
                        tStr = tStr.Substring(0, tIndex);

                    // SHAPE becomes the cell bgcolor, formatted the same way as COLOR.
                    if (int.TryParse(tStr, out tInt))
                        if (tInt >= 0)
                            bgcStr = bgcStr + "#" + String.Format("{0:X6}", tInt);
                }

                // 테이블 분산여부를 연동
                tIndex = str.IndexOf("DISTWID=");
                // DISTWID sets an instance-wide flag rather than a cell attribute: 1 sets it, any
                // other value clears it, and the last cell processed wins.
                if (tIndex >= 0)
                {
                    subIndex++;
                    tStr = str.Substring(tIndex + "DISTWID=".Length);
                    tIndex = tStr.IndexOf(" ");
                    if (tIndex >= 0)
                        tStr = tStr.Substring(0, tIndex);

                    if (tStr == "1") bDistributeWidth = true;
                    else bDistributeWidth = false;
                }

                // A piece with no key is taken as the cell's text.
                if (subIndex < 0)
                    newData = s;
            }
        }

        /// <summary>
        /// Reports the flag gathered while Src2Xml split cell values; it is false until a cell with
        /// DISTWID=1 has been split.
        /// </summary>
        public bool GetDistributeWidth()
        {
            return bDistributeWidth;
        }
    }
    #endregion
}
