/*
 * Holds the upper and lower bounds of one graph axis and keeps them consistent. ChangeMeasurement
 * is the entry point from the owner. It takes a unit name and reads that unit's decimal position
 * from the unit table. It stores the position on the GraphData, then sets the digit settings,
 * allowed ranges and default values of both bound boxes and of the two line boxes on the passed
 * ucStandardLline. When the user leaves either bound box, the Validated handlers read those same
 * digit settings to keep the upper bound above the lower and the span a multiple of 5 in the last
 * digit.
 */
using PrinoFen.ds.dsLogDataTableAdapters;
using PrinoFen.ds;
using PrinoFen.ctl;
using PrinoFen.frm;
using PrinoFen.fnc;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace PrinoFen.uc
{
    public partial class ucGraphRange : System.Windows.Forms.UserControl
    {
        //-------------------------------------------------------
        //　コンストラクタ
        //-------------------------------------------------------
        public ucGraphRange()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Auto mode leaves both bounds blank and disabled; turning it off restores the same 5 and
        /// 0 defaults that ChangeMeasurement uses.
        /// </summary>
        private void chkAuto_CheckedChanged(object sender, EventArgs e)
        {
            if (chkAuto.Checked)
            {
                txtUp.Text = string.Empty;
                txtLower.Text = string.Empty;
                txtUp.Enabled = false;
                txtLower.Enabled = false;
                return;
            }

            txtUp.Text = "5";
            txtUp.FormatPrepares();
            txtLower.Text = "0";
            txtLower.FormatPrepares();
            txtUp.Enabled = true;
            txtLower.Enabled = true;

        }

        /// <summary>
        /// Scales both bounds to whole last-digit units using the lower box's decimal length, so
        /// with one decimal the values 3.2 and 0 become 32 and 0.
        /// </summary>
        private void txtUp_Validated(object sender, EventArgs e)
        {
            double divide = Math.Pow(10, txtLower.pDecimalLength);
            double max = Convert.ToDouble(txtUp.Text) * divide;
            double min = Convert.ToDouble(txtLower.Text) * divide;

            // An upper bound at or below the lower one pulls the lower bound 5 units under it,
            // e.g. 0 and 0 with no decimals gives a lower bound of -5; the span is then exactly 5,
            // so the rounding step below does nothing.
            if (max <= min)
            {
                min = max - 5;
                txtLower.Text = (min / divide).ToString();
            }
            //目盛りを５で割った時の余りを算出
            double amari = (max - min) % 5;
            // Only one of the two widened values is written back, which is enough because moving
            // either end by 5 - amari makes the span a multiple of 5. From 32 and 0, amari is 2,
            // so the lower box becomes -0.3 and the span 35; if -3 is below txtLower.pMinNum the
            // upper box becomes 3.5 instead.
            if (amari > 0)
            {
                //余りが５になるように調整
                max = max + (5 - amari);
                min = min - (5 - amari);

                if (min >= txtLower.pMinNum)
                {
                    txtLower.Text = (min / divide).ToString();
                    txtLower.FormatPrepares();
                }
                else
                {
                    txtUp.Text = (max / divide).ToString();
                    txtUp.FormatPrepares();
                }
            }
        }

        /// <summary>
        /// Mirror of txtUp_Validated. When the lower bound reaches the upper one, the upper bound
        /// is set 5 units above it. Of the widened pair, the upper value is written unless it
        /// exceeds txtUp.pMaxNum, in which case the lower value is written.
        /// </summary>
        private void txtLower_Validated(object sender, EventArgs e)
        {
            double divide = Math.Pow(10, txtUp.pDecimalLength);
            double max = Convert.ToDouble(txtUp.Text) * divide;
            double min = Convert.ToDouble(txtLower.Text) * divide;

            if (max <= min)
            {
                max = min + 5;
                txtUp.Text = (max / divide).ToString();
            }
            //目盛りを５で割った時の余りを算出
            double amari = (max - min) % 5;
            if (amari > 0)
            {
                //余りが５になるように調整
                max = max + (5 - amari);
                min = min - (5 - amari);

                if (max <= txtUp.pMaxNum)
                {
                    txtUp.Text = (max / divide).ToString();
                    txtUp.FormatPrepares();
                }
                else
                {
                    txtLower.Text = (min / divide).ToString();
                    txtLower.FormatPrepares();
                }
            }
        }

        /// <summary>
        /// Doubles a single ampersand so the caption shows it literally instead of as a mnemonic;
        /// skipping text that already holds &amp;&amp; also ends the recursion, since assigning
        /// gpRange.Text raises this event again.
        /// </summary>
        private void gpRange_TextChanged(object sender, EventArgs e)
        {
            //テキストの中に"&"を含んでいたら"&&"（&&はアクセスキーに登録さえないとき＆を表示する）に変更する
            if (gpRange.Text.IndexOf("&&") < 0)
            {
                if (gpRange.Text.IndexOf('&') > -1)
                {
                    gpRange.Text = gpRange.Text.Replace("&", "&&");
                }
            }
        }



        //-------------------------------------------------------
        //　PUBLIC処理
        //-------------------------------------------------------
        public void ChangeMeasurement(string measuretext, int measureindex, int no, ucStandardLline standardline, GraphData graph,DataTable tbunit)
        {
            //設定なし以外の場合は設定
            if (measuretext != "設定無し")
            {
                // Any unit other than the "設定無し" entry enables this control and the passed
                // standard-line control, and shows the unit in brackets beside all four value
                // boxes.
                this.Enabled = true;
                standardline.Enabled = true;
                gpRange.Text = measuretext + "範囲";
                string line = "[" + measuretext + "]";
                lblUp.Text = line;
                lblLow.Text = line;
                standardline.lblLine1.Text = line;
                standardline.lblLine2.Text = line;

                //少数点位置
                int decimalpoint = 0;
                int index = measureindex;
                // Finds the row whose NO matches measureindex and whose 単位 matches the unit,
                // doubling single quotes for the Select filter syntax; with no match the decimal
                // position stays 0.
                dsLogData.トレンドグラフ単位一覧Row[] rows = (dsLogData.トレンドグラフ単位一覧Row[])tbunit.Select("NO = '" + index.ToString() + "' AND 単位 = '" + measuretext.Replace("'", "''") + "'");
                if (rows.Length > 0)
                {
                    decimalpoint = (int)(rows[0].少数点位置);
                }

                // no picks which axis of the GraphData receives the decimal position: 1 writes
                // Point1 and any other value writes Point2.
                if (no == 1)
                {
                    graph.Point1 = decimalpoint;
                }
                else
                {
                    graph.Point2 = decimalpoint;
                }

                if (decimalpoint <= 0)
                {
                    txtUp.pDecimal = false;
                    txtLower.pDecimal = false;
                    standardline.txtLine1.pDecimal = false;
                    standardline.txtLine2.pDecimal = false;
                }
                else
                {
                    txtUp.pDecimal = true;
                    txtLower.pDecimal = true;
                    standardline.txtLine1.pDecimal = true;
                    standardline.txtLine2.pDecimal = true;
                }
                // zokuatai is 5 in the last shown digit, e.g. 0.5 with one decimal or 5 with none.
                // The upper box's minimum is raised and the lower box's maximum lowered by it, so
                // the bounds can stay one 5-unit step apart, matching the Validated handlers.
                double zokuatai = 5.0 / Math.Pow(10, decimalpoint);
                if (measuretext == "%RH")
                {
                    txtUp.pMaxNum = 100.0;
                    txtUp.pMinNum = 0d + zokuatai;
                    txtLower.pMaxNum = 100.0 - zokuatai;
                    txtLower.pMinNum = 0d;
                    standardline.txtLine1.pMaxNum = 100.0;
                    standardline.txtLine1.pMinNum = 0d;
                    standardline.txtLine2.pMaxNum = 100.0;
                    standardline.txtLine2.pMinNum = 0d;
                }
                else if (measuretext == "℃")
                {
                    txtUp.pMaxNum = 3000.0;
                    txtUp.pMinNum = -300.0 + zokuatai;
                    txtUp.FormatPrepares();
                    txtLower.pMaxNum = 3000.0 - zokuatai;
                    txtLower.pMinNum = -300.0;
                    txtLower.FormatPrepares();
                    standardline.txtLine1.pMaxNum = 3000.0;
                    standardline.txtLine1.pMinNum = -300.0;
                    standardline.txtLine2.pMaxNum = 3000.0;
                    standardline.txtLine2.pMinNum = -300.0;
                }
                else if (measuretext == "V")
                {
                    txtUp.pMaxNum = 20.0;
                    txtUp.pMinNum = -20.0 + zokuatai;
                    txtUp.FormatPrepares();
                    txtLower.pMaxNum = 20.0 - zokuatai;
                    txtLower.pMinNum = -20.0;
                    txtLower.FormatPrepares();
                    standardline.txtLine1.pMaxNum = 20.0;
                    standardline.txtLine1.pMinNum = -20.0;
                    standardline.txtLine2.pMaxNum = 20.0;
                    standardline.txtLine2.pMinNum = -20.0;
                }
                else
                {
                    // Other units scale ±51000 by the decimal position, so two decimals give
                    // limits of -510 to 510.
                    double max = 51000.0;
                    double min = -51000.0;
                    max = max / Math.Pow(10, decimalpoint);
                    min = min / Math.Pow(10, decimalpoint);

                    txtUp.pMaxNum = max;
                    txtUp.pMinNum = min + zokuatai;
                    txtUp.FormatPrepares();
                    txtLower.pMaxNum = max - zokuatai;
                    txtLower.pMinNum = min;
                    txtLower.FormatPrepares();

                    standardline.txtLine1.pMaxNum = max;
                    standardline.txtLine1.pMinNum = min;
                    standardline.txtLine2.pMaxNum = max;
                    standardline.txtLine2.pMinNum = min;
                }

                // The Validated handlers compute their scale from these decimal lengths, so they
                // must match the unit chosen here.
                txtUp.pDecimalLength = decimalpoint;
                txtLower.pDecimalLength = decimalpoint;
                standardline.txtLine1.pDecimalLength = decimalpoint;
                standardline.txtLine2.pDecimalLength = decimalpoint;

                // Outside auto mode the bounds reset to 5 and 0, and a ticked line option on the
                // standard-line control resets both lines to 0.
                if (chkAuto.Checked == false)
                {
                    
                    txtUp.Text = "5";
                    txtUp.FormatPrepares();
                    txtLower.Text = "0";
                    txtLower.FormatPrepares();
                }
                if (standardline.chkLine.Checked == true)
                {
                    standardline.txtLine1.Text = "0";
                    standardline.txtLine1.FormatPrepares();
                    standardline.txtLine2.Text = "0";
                    standardline.txtLine2.FormatPrepares();
                }
            }
            else
            {
                // For "設定無し" both controls are disabled and every label and value box is blanked;
                // the GraphData decimal positions are left unchanged.
                this.Enabled = false;
                standardline.Enabled = false;
                gpRange.Text = "範囲";
                string line = "[ ]";
                lblUp.Text = line;
                lblLow.Text = line;
                standardline.lblLine1.Text = line;
                standardline.lblLine2.Text = line;
                txtUp.Text = string.Empty;
                txtLower.Text = string.Empty;
                standardline.txtLine1.Text = string.Empty;
                standardline.txtLine2.Text = string.Empty;
            }
        }
    }
}
