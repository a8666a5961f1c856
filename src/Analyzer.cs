/*
 * Draws a chart from a list of analysis entries. The constructor only stores the list, and the
 * Load handler turns it into three line series on the chart built in the designer. Every entry is
 * plotted in red, book entries again in blue, and perfect entries again in magenta.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace edaxGUI
{
    public partial class Analyzer : Form
    {

        /// <summary>
        /// Stored by reference in the constructor and read only when the form loads.
        /// </summary>
        List<AnalyzeVo> iAnalyze;
        public Analyzer(List<AnalyzeVo> piAnalyze)
        {
            InitializeComponent();
            this.iAnalyze = piAnalyze;
        }

        /// <summary>
        /// All three series share one x counter, so a blue or magenta point sits at the same x as
        /// the red point for the same entry. Entries of any other kind appear only on the red line.
        /// </summary>
        private void Analyzer_Load(object sender, EventArgs e)
        {
            int index = 0;
            Series serAll = new Series();
            serAll.ChartType = SeriesChartType.Line;
            serAll.Font = new System.Drawing.Font("Microsoft PhagsPa", 8F);
            serAll.IsVisibleInLegend = false;
            serAll.IsXValueIndexed = false;
            serAll.Color = Color.Red;
            serAll.MarkerStyle = MarkerStyle.Square;
            serAll.YValueType = ChartValueType.Int32;
            //red
            Series serBook = new Series();
            serBook.ChartType = SeriesChartType.Line;
            serBook.Font = new System.Drawing.Font("Microsoft PhagsPa", 8F);
            serBook.IsVisibleInLegend = false;
            serBook.IsXValueIndexed = false;
            serBook.Color = Color.Blue;
            serBook.MarkerStyle = MarkerStyle.Square;
            serBook.YValueType = ChartValueType.Int32;
            //blue
            Series serPerfect = new Series();
            serPerfect.ChartType = SeriesChartType.Line;
            serPerfect.Font = new System.Drawing.Font("Microsoft PhagsPa", 8F);
            serPerfect.IsVisibleInLegend = false;
            serPerfect.IsXValueIndexed = false;
            serPerfect.Color = Color.Magenta;
            serPerfect.MarkerStyle = MarkerStyle.Square;
            serPerfect.YValueType = ChartValueType.Int32;
            // Walks the list from its end. With three entries, element 2 gets x 0, element 1 gets
            // x 1 and element 0 gets x 2.
            for(int i=iAnalyze.Count-1;i>=0;i--)
            {
                if (iAnalyze[i].bookOrPerfect == EdaxConst.PERFECT)
                {
                    serPerfect.Points.AddXY(index, iAnalyze[i].value);
                }
                else if(iAnalyze[i].bookOrPerfect==EdaxConst.BOOK)
                {
                    serBook.Points.AddXY(index, iAnalyze[i].value);
                }
                // This sits outside the kind check, so every entry is plotted on the red line
                // whatever its kind.
                serAll.Points.AddXY(index, iAnalyze[i].value);
                index++;
            }
            // Added only after all points are filled. They join the series already set up in the
            // designer.
            chartAnalyze.Series.Add(serAll);
            chartAnalyze.Series.Add(serBook);
            chartAnalyze.Series.Add(serPerfect);
        }
    }
}
