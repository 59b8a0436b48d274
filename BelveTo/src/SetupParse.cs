/*
 * Reads a text of bracket-tagged elements such as [DRG_TXT_PROPERTY KEY=VALUE
 * ...]...[/DRG_TXT_PROPERTY] and turns their attributes into formatting records of type
 * WordControl.GEN_SETUP, one each for body text, image captions, table captions, table headers,
 * table cells and the footer. The constructor calls Property_Parse once per element kind in a
 * fixed order, and each call rescans the whole input. Two more settings, the apply-all flag and
 * the table style number, live in static fields shared by every instance. The read-only properties
 * expose the results.
 */
using Microsoft.Office.Interop.Word;
using System;
using System.Linq;
using System.Windows.Forms;

namespace BelveTo
{
    class SetupParse
    {
        /// <summary>
        /// Each record is replaced whole at the end of Property_Parse, so a kind with no element in
        /// the input still gets a record holding the defaults set there.
        /// </summary>
        private WordControl.GEN_SETUP txtFont;
        private WordControl.GEN_SETUP imgCapFont;
        private WordControl.GEN_SETUP tblCapFont;
        private WordControl.GEN_SETUP tblHeaderFont;
        private WordControl.GEN_SETUP tblCellFont;
        private WordControl.GEN_SETUP footerFont;

        /// <summary>
        /// Leaves the six records at their type defaults and does not touch the shared static flag
        /// or table style.
        /// </summary>
        public SetupParse() { }
        public SetupParse(string sXmlContents)
        {
            // The statics outlive any single instance, so they are reset here; otherwise values
            // parsed for an earlier instance would carry over.
            bSetupApplyAll = true;
            iTblStyle = 0;

            txtFont = new WordControl.GEN_SETUP();
            imgCapFont = new WordControl.GEN_SETUP();
            tblCapFont = new WordControl.GEN_SETUP();
            tblHeaderFont = new WordControl.GEN_SETUP();
            tblCellFont = new WordControl.GEN_SETUP();
            footerFont = new WordControl.GEN_SETUP();

            // APPLYALL= and STYLE= are honoured inside an element of any kind, so one of them
            // inside a later element (TBLCAP to FOOTER) overrides what the APPLY and TBLSTYLE
            // passes set.
            Property_Parse(ref sXmlContents, "APPLY");
            Property_Parse(ref sXmlContents, "TXT");
            Property_Parse(ref sXmlContents, "IMGCAP");            
            Property_Parse(ref sXmlContents, "TBLSTYLE");

            Property_Parse(ref sXmlContents, "TBLCAP");
            Property_Parse(ref sXmlContents, "TBLHEAD");
            Property_Parse(ref sXmlContents, "TBLCELL");
            Property_Parse(ref sXmlContents, "FOOTER");
        }

        /// <summary>
        /// Resets the shared apply-all flag to true, for every instance; the string is not read.
        /// </summary>
        public void SetupApplyAll_Parse(ref string sXmlContents)
        {
            bSetupApplyAll = true;            
        }

        /// <summary>
        /// Finds every element of the given kind, reads its space-separated KEY=VALUE attributes
        /// into one record, then stores that record in the field for the kind. Keys and values are
        /// compared uppercased, so matching ignores case.
        /// </summary>
        private void Property_Parse(ref string sXmlContents, string kindTag)
        {
            string sStartTag = string.Empty;
            string sEndTag = string.Empty;

            // Defaults used for any attribute that no element of this kind sets; colours start at
            // -1 and bRepeat at true.
            WordControl.GEN_SETUP gen_Setup = new WordControl.GEN_SETUP();
            gen_Setup.sFontName = string.Empty;
            gen_Setup.iSize = 0;
            gen_Setup.bBold = false;
            gen_Setup.bItalic = false;
            gen_Setup.iUnderline = 0;
            gen_Setup.iColor = -1;
            gen_Setup.sAlign = string.Empty;
            gen_Setup.sPos = string.Empty;
            gen_Setup.iShapeColor = -1;
            gen_Setup.bRepeat = true;

            // APPLY and TBLSTYLE also reset their static before scanning, so an absent element
            // leaves the flag true and the style 0.
            switch (kindTag.ToUpper())
            {
                case "APPLY":
                    sStartTag = "[DRG_SETUP";
                    sEndTag = "[/DRG_SETUP]";
                    bSetupApplyAll = true;
                    break;
                case "TXT":
                    sStartTag = "[DRG_TXT_PROPERTY";
                    sEndTag = "[/DRG_TXT_PROPERTY]";
                    break;
                case "IMGCAP":
                    sStartTag = "[DRG_IMGCAP_PROPERTY";
                    sEndTag = "[/DRG_IMGCAP_PROPERTY]";
                    break;
                case "TBLSTYLE":
                    sStartTag = "[DRG_TBLSTYLE_PROPERTY";
                    sEndTag = "[/DRG_TBLSTYLE_PROPERTY]";
                    iTblStyle = 0;
                    break;
                case "TBLCAP":
                    sStartTag = "[DRG_TBLCAP_PROPERTY";
                    sEndTag = "[/DRG_TBLCAP_PROPERTY]";
                    break;
                case "TBLHEAD":
                    sStartTag = "[DRG_TBLHEAD_PROPERTY";
                    sEndTag = "[/DRG_TBLHEAD_PROPERTY]";
                    break;
                case "TBLCELL":
                    sStartTag = "[DRG_TBLCELL_PROPERTY";
                    sEndTag = "[/DRG_TBLCELL_PROPERTY]";
                    break;
                case "FOOTER":
                    sStartTag = "[DRG_FOOTER_PROPERTY";
                    sEndTag = "[/DRG_FOOTER_PROPERTY]";
                    break;
            }

            var Sp_StartTag = new[] { sStartTag };
            // Splitting on the start tag gives the text that follows each start tag, plus any text
            // before the first one. For example " FAMILY=MY*FONT SIZE=10
            // BOLD=TRUE]body[/DRG_TXT_PROPERTY]" is one such piece.
            string [] sLines = sXmlContents.Split(Sp_StartTag, StringSplitOptions.RemoveEmptyEntries);
            // gen_Setup is shared across pieces, so when a kind appears more than once, later
            // elements overwrite only the attributes they set and keep the rest.
            foreach (string sLine in sLines)
            {
                // Pieces without the closing tag, such as leading text or an unclosed element, are
                // skipped.
                if (sLine.Contains(sEndTag))
                {
                    var Sp_EndTag = new[] { sEndTag };
                    string[] sLine_ = sLine.Split(Sp_EndTag, StringSplitOptions.RemoveEmptyEntries);
                    // Everything before the closing tag, for example " FAMILY=MY*FONT SIZE=10
                    // BOLD=TRUE]body".
                    string sTagLines = sLine_[0];

                    var Sp_Tag = new[] { "]" };
                    // Splitting on "]" separates the attribute text from the content: ["
                    // FAMILY=MY*FONT SIZE=10 BOLD=TRUE", "body"].
                    string[] sTags_ = sTagLines.Split(Sp_Tag, StringSplitOptions.RemoveEmptyEntries);

                    var Sp_Tag_Line = new[] { " " };
                    // Attribute tokens: ["FAMILY=MY*FONT", "SIZE=10", "BOLD=TRUE"].
                    string[] sTags = sTags_[0].Split(Sp_Tag_Line, StringSplitOptions.RemoveEmptyEntries);

                    string sContents = sTags_[sTags_.Length - 1];

                    // Each key gets a quick test on the whole attribute text, then a token loop in
                    // which the last matching token wins. The value is taken from just past the
                    // key's length.
                    if (sTags_[0].ToUpper().Contains("APPLYALL="))
                    {
                        for (int i = 0; i < sTags.Length; i++)
                        {
                            if (sTags[i].ToUpper().Contains("APPLYALL="))
                            {
                                // Only the value TRUE, in any case, gives true; any other value
                                // gives false.
                                bSetupApplyAll = sTags[i].ToUpper().Substring("APPLYALL=".Length).Equals("TRUE") ? true : false;
                            }
                        }
                    }

                    if (sTags_[0].ToUpper().Contains("STYLE="))
                    {
                        for (int i = 0; i < sTags.Length; i++)
                        {
                            if (sTags[i].ToUpper().Contains("STYLE="))
                            {
                                // int.Parse throws FormatException on a value that is not a whole
                                // number, which aborts the constructor.
                                iTblStyle = int.Parse(sTags[i].ToUpper().Substring("STYLE=".Length));
                            }
                        }
                    }

                    if (sTags_[0].ToUpper().Contains("FAMILY="))
                    {
                        for (int i = 0; i < sTags.Length; i++)
                        {
                            if (sTags[i].ToUpper().Contains("FAMILY="))
                            {
                                // The value comes back uppercased. Because tokens are split on
                                // spaces, a font name with spaces is written with '*' between its
                                // words, so "MY*FONT" becomes "MY FONT".
                                gen_Setup.sFontName = sTags[i].ToUpper().Substring("FAMILY=".Length);
                                gen_Setup.sFontName = gen_Setup.sFontName.Replace("*", " ");
                            }
                        }
                    }

                    if (sTags_[0].ToUpper().Contains("SIZE="))
                    {
                        for (int i = 0; i < sTags.Length; i++)
                        {
                            if (sTags[i].ToUpper().Contains("SIZE="))
                            {
                                // int.Parse throws FormatException on a non-numeric value, as for
                                // STYLE=.
                                gen_Setup.iSize = int.Parse(sTags[i].ToUpper().Substring("SIZE=".Length));
                            }
                        }
                    }

                    if (sTags_[0].ToUpper().Contains("BOLD="))
                    {
                        for (int i = 0; i < sTags.Length; i++)
                        {
                            if (sTags[i].ToUpper().Contains("BOLD="))
                            {
                                gen_Setup.bBold = sTags[i].ToUpper().Substring("BOLD=".Length).Equals("TRUE") ? true : false;
                            }
                        }
                    }

                    if (sTags_[0].ToUpper().Contains("ITALIC="))
                    {
                        for (int i = 0; i < sTags.Length; i++)
                        {
                            if (sTags[i].ToUpper().Contains("ITALIC="))
                            {
                                gen_Setup.bItalic = sTags[i].ToUpper().Substring("ITALIC=".Length).Equals("TRUE") ? true : false; ;
                            }
                        }
                    }

                    if (sTags_[0].ToUpper().Contains("UNDERLINE="))
                    {
                        for (int i = 0; i < sTags.Length; i++)
                        {
                            if (sTags[i].ToUpper().Contains("UNDERLINE="))
                            {
                                // Stored as a number, parsed like SIZE=.
                                gen_Setup.iUnderline = int.Parse(sTags[i].ToUpper().Substring("UNDERLINE=".Length));
                            }
                        }
                    }

                    if (sTags_[0].ToUpper().Contains("COLOR="))
                    {
                        for (int i = 0; i < sTags.Length; i++)
                        {
                            if (sTags[i].ToUpper().Contains("COLOR="))
                            {
                                gen_Setup.iColor = int.Parse(sTags[i].ToUpper().Substring("COLOR=".Length));
                            }
                        }
                    }

                    if (sTags_[0].ToUpper().Contains("ALIGN="))
                    {
                        for (int i = 0; i < sTags.Length; i++)
                        {
                            if (sTags[i].ToUpper().Contains("ALIGN="))
                            {
                                // Stored uppercased, like the font name.
                                gen_Setup.sAlign = sTags[i].ToUpper().Substring("ALIGN=".Length);
                            }
                        }
                    }

                    if (sTags_[0].ToUpper().Contains("POS="))
                    {
                        for (int i = 0; i < sTags.Length; i++)
                        {
                            if (sTags[i].ToUpper().Contains("POS="))
                            {
                                gen_Setup.sPos = sTags[i].ToUpper().Substring("POS=".Length);
                            }
                        }
                    }

                    if (sTags_[0].ToUpper().Contains("SHAPE="))
                    {
                        for (int i = 0; i < sTags.Length; i++)
                        {
                            if (sTags[i].ToUpper().Contains("SHAPE="))
                            {
                                // SHAPE= fills iShapeColor, which otherwise stays -1.
                                gen_Setup.iShapeColor = int.Parse(sTags[i].ToUpper().Substring("SHAPE=".Length));
                            }
                        }
                    }

                    if (sTags_[0].ToUpper().Contains("REPEAT="))
                    {
                        for (int i = 0; i < sTags.Length; i++)
                        {
                            if (sTags[i].ToUpper().Contains("REPEAT="))
                            {
                                gen_Setup.bRepeat = sTags[i].ToUpper().Substring("REPEAT=".Length).Equals("TRUE") ? true : false;
                            }
                        }
                    }
                }
            }

            
            // APPLY and TBLSTYLE have no case here, so their record is discarded and only the
            // static fields change.
            switch (kindTag.ToUpper())
            {
                case "TXT":
                    txtFont = gen_Setup;
                    break;
                case "IMGCAP":
                    imgCapFont = gen_Setup;
                    break;
                case "TBLCAP":
                    tblCapFont = gen_Setup;
                    break;
                case "TBLHEAD":
                    tblHeaderFont = gen_Setup;
                    break;
                case "TBLCELL":
                    tblCellFont = gen_Setup;
                    break;
                case "FOOTER":
                    footerFont = gen_Setup;
                    break;
            }
        }

        /// <summary>
        /// Static, so every instance reports the value from the most recent parse, whichever
        /// instance ran it.
        /// </summary>
        static bool bSetupApplyAll = true;

        public bool setupApplyAll
        {
            get { return bSetupApplyAll; }
        }

        /// <summary>
        /// Static like bSetupApplyAll. Its value comes from STYLE= in any element kind and stays 0
        /// if none is given.
        /// </summary>
        static int iTblStyle = 0;

        public int tableStyle
        {
            get { return iTblStyle; }
        }

        /// <summary>
        /// Each property returns the record stored by the last Property_Parse call for its kind.
        /// </summary>
        public WordControl.GEN_SETUP txtProperty
        {
            get { return txtFont; }
        }

        public WordControl.GEN_SETUP imgCapProperty
        {
            get { return imgCapFont; }
        }

        public WordControl.GEN_SETUP tblCapProperty
        {
            get { return tblCapFont; }
        }

        public WordControl.GEN_SETUP tblHeaderProperty
        {
            get { return tblHeaderFont; }
        }

        public WordControl.GEN_SETUP tblCellProperty
        {
            get { return tblCellFont; }
        }

        public WordControl.GEN_SETUP footerProperty
        {
            get { return footerFont; }
        }
    }
}
