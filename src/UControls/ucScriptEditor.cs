/*
 * Pairs a non-wrapping RichTextBox with a side panel of 50 pre-built labels that show line
 * numbers. Every text, selection, scroll and size change goes through rtxtEdit_VScroll. That
 * handler reads the first visible line, the caret's line, the line count and the first line's
 * pixel offset, and passes them to LineNumber_Refresh. LineNumber_Refresh moves each label onto
 * its text row, numbers it from the first visible line, colours the caret's line red, and hides
 * labels past the end of the text or past the visible-line estimate from InvalidateLines.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Allegra.UControls
{
    public partial class ucScriptEditor : UserControl
    {
        public bool IsShowLineIndex
        {
            get { return pnLineNum.Visible; }
            set { pnLineNum.Visible = value; }
        }
        public RichTextBox RTB { get { return rtxtEdit; } }

        /// <summary>
        /// This is a fixed pool. Label i always stays in panel row i, recorded in its Tag, and only
        /// its text, font and position change.
        /// </summary>
        private List<Label> m_LbIndexList = new List<Label>();
        private int m_VisibleLines;
        
        public ucScriptEditor()
        {
            InitializeComponent();

            rtxtEdit.WordWrap = false;

            // With only 50 labels, any visible row past the 50th gets no number.
            for (int i = 0; i < 50; i++)
            {
                Label lb = new Label();
                lb.AutoSize = false;
                // One pixel taller than the font: under Mono a label exactly Font.Height high draws
                // no text. Top still steps by Font.Height so the rows match the text lines.
                lb.Height = lb.Font.Height + 1;
                lb.Width = pnLineNum.Width;
                lb.Top = lb.Font.Height * i;
                lb.Left = 0;
                lb.Font = rtxtEdit.Font;
                lb.Visible = false;
                lb.Tag = i;
                lb.TextAlign = ContentAlignment.MiddleRight;
                lb.Text = (i + 1).ToString();
                pnLineNum.Controls.Add(lb);
                m_LbIndexList.Add(lb);
            }
        }

        private void LineNumber_Refresh(int FirstVisibleLine, int TotalLines, int CurrentLine, int FirstLocation_Y)
        {
            InvalidateLines();

            foreach (Label item in m_LbIndexList)
            {
                int tag = (int)item.Tag;

                item.AutoSize = false;
                item.Height = item.Font.Height + 1;
                item.Width = pnLineNum.Width;
                item.Top = item.Font.Height * tag + FirstLocation_Y;
                item.Left = 0;
                item.Font = rtxtEdit.Font;
                item.TextAlign = ContentAlignment.TopRight;
                int linenum = tag + FirstVisibleLine;
                item.Text = (linenum + 1).ToString();

                if (linenum < TotalLines)
                {
                    if (linenum == CurrentLine)
                        item.ForeColor = Color.Red;
                    else
                        item.ForeColor = Color.Black;

                    item.Visible = true;
                }
                else
                    item.Visible = false;

                // The label is also hidden when its row index exceeds the estimate from
                // InvalidateLines, even if text exists on that line.
                if (tag > m_VisibleLines)
                    item.Visible = false;
            }
            // An empty editor still shows "1" in red on the first label, once the constructor has
            // created the labels (autoscaling in InitializeComponent runs this before that).
            if (TotalLines == 0 && m_LbIndexList.Count > 0)
            {
                m_LbIndexList[0].ForeColor = Color.Red;
                m_LbIndexList[0].Visible = true;
            }
        }

        private void rtxtEdit_FontChanged(object sender, EventArgs e)
        {
            // The panel and the labels take the editor's font, so the label rows step by the same
            // height as the text lines.
            pnLineNum.Font = rtxtEdit.Font;
            foreach (Label item in m_LbIndexList)
                item.Font = pnLineNum.Font;
        }

        private void InvalidateLines()
        {
            // Measuring the whole text gives the height of all lines together, so the ratio below
            // is the editor's height to the text's, and times the line count the lines it shows.
            int height = TextRenderer.MeasureText(rtxtEdit.Text, rtxtEdit.Font).Height;
            float rtxtToTextHeight = (1.0f * rtxtEdit.Height) / height;
            m_VisibleLines = (int)(rtxtEdit.Lines.Length * rtxtToTextHeight);
        }    
        
        private void rtxtEdit_TextChanged(object sender, EventArgs e)
        {
            rtxtEdit_VScroll(null, null);
        }

        /// <summary>
        /// The character nearest the control's top-left corner lies on the first visible line.
        /// </summary>
        private int GetFirstVisibleLineIndex()
        {
            int index = rtxtEdit.GetCharIndexFromPosition(new Point(0, 0));
            int line = rtxtEdit.GetLineFromCharIndex(index);

            return line;
        }

        private int GetCurrentLineIndex()
        {
            return rtxtEdit.GetLineFromCharIndex(rtxtEdit.SelectionStart);
        }
        
        private void rtxtEdit_SelectionChanged(object sender, EventArgs e)
        {
            rtxtEdit_VScroll(null, null);
        }

        private void rtxtEdit_VScroll(object sender, EventArgs e)
        {
            // The first character's Y turns negative as the text scrolls, and C# % keeps that
            // sign. For example, Y = -30 with a 13 px font gives -4, which shifts every label up 4
            // px to match the partly hidden top row.
            int FirstLocation_Y = rtxtEdit.GetPositionFromCharIndex(0).Y % rtxtEdit.Font.Height;
            int lines_count = rtxtEdit.Lines.Length;

            LineNumber_Refresh(GetFirstVisibleLineIndex(), lines_count, GetCurrentLineIndex(), FirstLocation_Y);
        }

        private void rtxtEdit_SizeChanged(object sender, EventArgs e)
        {
            rtxtEdit_VScroll(null, null);
        }
    }
}
