using System;
using System.Drawing;
using System.Windows.Forms;

namespace PrinoFen
{
    public class frmItiran : PrinoFen.ctl.ChildForm
    {
        private bool[] m_ongroup = new bool[12];

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public frmItiran()
        {
            InitializeComponent();
        }

        private void frmItiran_Load(object sender, System.EventArgs e)
        {
            picRead.Enabled = true;

            for( int i = 0; i < m_ongroup.Length; i++ )
            {
                m_ongroup[i] = true;
            }

            ((DataGridViewImageColumn)this.dgvItiran.Columns[6]).DefaultCellStyle.NullValue = null;
            ((DataGridViewImageColumn)this.dgvItiran.Columns[7]).DefaultCellStyle.NullValue = null;
            ((DataGridViewImageColumn)this.dgvItiran.Columns[8]).DefaultCellStyle.NullValue = null;

            UpdateDateData( true );
            UpdateDateFlag();
        }

        private void Image_FrameChanged( Object o, EventArgs e )
        {
        }

        private void picRead_Paint( object sender, PaintEventArgs e )
        {
        }

        private void frmItiran_FormClosing( object sender, FormClosingEventArgs e )
        {
        }

        private void frmItiran_FormClosed( object sender, FormClosedEventArgs e )
        {
            p_MenuForm.ItiranEnable( true );
            this.dgvItiran.Dispose();
            this.picRead.Dispose();
            m_dbthread.OperationHistoryThread( m_data.User.UserID, m_data.User.FullName, "画面表示", "一覧画面を閉じる", string.Empty, string.Empty );
        }

        /// <summary>
        /// 一覧画面データをCSVファイル形式で書き込む
        /// </summary>
        /// <param name="path">一覧画面データファイル</param>
        private void WriteItiran( string path )
        {
            // 日本語(Shift-JIS)用のエンコードを取得
            System.Text.Encoding enc = System.Text.Encoding.GetEncoding("Shift_JIS");

            System.IO.StreamWriter sw;

            try
            {
                sw = new System.IO.StreamWriter(path, false, enc);
            }
            catch (System.IO.FileNotFoundException ex)
            {
                string msg = "フォルダが見つかりませんでした。\r\n\r\n" + ex.Message;
                return;
            }
            catch (System.IO.IOException ex)
            {
                string msg = "ファイルがロックされている可能性があります。\r\n\r\n" + ex.Message;
                return;
            }
            catch (System.UnauthorizedAccessException ex)
            {
                string msg = "必要なアクセス許可がありません。\r\n\r\n" + ex.Message;
                return;
            }

            try
            {
                sw.Write( "送信器ID,");

                for( int i = 0; i < dgvItiran.Columns.Count; i++ )
                {
                    if( i < 10 ) 
                    {
                        sw.Write( dgvItiran.Columns[ i ].HeaderText + ",");
                    }

                    if( i == 2 || i == 3 || i == 4 )
                    {
                        sw.Write("単位,");
                    }
                }
                sw.Write( "\r\n" );

                TransmitterData[] transmitter = m_data.Transmitter;

                for (int i = 0; i < dgvItiran.Rows.Count; i++)
                {
                    for ( int j = 0; j < dgvItiran.Columns.Count; j++ )
                    {
                        if (j == 6)
                        {
                            switch (transmitter[i].Info.Recording)
                            {
                                case 1: sw.Write("収録中,"); break;
                                case 2: sw.Write("収録停止中,"); break;
                                default: sw.Write(string.Empty + ","); break;
                            }
                        }
                        else if (j == 7)
                        {
                            if (transmitter[i].Info.Denpa != -1)
                                sw.Write("電波強度" + transmitter[i].Info.Denpa.ToString() + ",");
                            else
                                sw.Write(",");
                        }
                        else if (j == 8)
                        {
                            if (transmitter[i].Info.IsACConn == true)
                                sw.Write("AC電源接続,");
                            else if (transmitter[i].Info.Battery != -1)
                            {
                                if (transmitter[i].Info.Battery == 15 || transmitter[i].Info.Battery == 14)
                                    sw.Write("AC電源接続無し,");
                                else
                                    sw.Write("電池残量" + transmitter[i].Info.Battery.ToString() + ",");
                            }
                            else
                                sw.Write(",");
                        }
                        else
                        {
                            if (j == 0)
                                sw.Write(transmitter[i].ID.ToString("X") + ",");

                            if (dgvItiran.Rows[i].Cells[j].Value != null)
                            {
                                if (j == 2 || j == 3 || j == 4)
                                {
                                    string[] spl = { string.Empty };
                                    if (j == 2 || j == 3)
                                    {
                                        if (dgvItiran.Rows[i].Cells[10 + j - 2].Value != null)
                                            spl[0] = dgvItiran.Rows[i].Cells[10 + j - 2].Value.ToString();
                                        else
                                            spl[0] = string.Empty;
                                    }
                                    else if (j == 4)
                                        spl[0] = "℃・Day";

                                    string[] str = dgvItiran.Rows[i].Cells[j].Value.ToString().Split(spl, StringSplitOptions.None);

                                    if (str.Length != 0)
                                    {
                                        sw.Write(str[0] + ",");

                                        if (str[0] != string.Empty)
                                            sw.Write(spl[0] + ",");
                                        else
                                            sw.Write(string.Empty + ",");
                                    }
                                }
                                else if (j < 10)
                                    sw.Write(dgvItiran.Rows[i].Cells[j].Value.ToString() + ",");
                            }
                            else if (j == 2 || j == 3 || j == 4)
                            {
                                sw.Write(string.Empty + "," + string.Empty + ",");
                            }
                            else if (j < 10)
                                sw.Write(string.Empty + ",");
                        }
                    }
                    sw.Write( "\r\n" ); 
                }

                sw.Close();

                string lastFolderPath = System.IO.Path.GetDirectoryName(path);
            }
            catch (Exception ex)
            {
                m_debug.DebugLog("WriteItiran", ex);
            }
            finally
            {
                sw.Dispose();
            }
            
        }

        private void WriteItiranHtml(string path)
        {
            // 日本語(Shift-JIS)用のエンコードを取得
            System.Text.Encoding enc = System.Text.Encoding.GetEncoding("Shift_JIS");

            System.IO.StreamWriter sw;

            try
            {
                sw = new System.IO.StreamWriter(path, false, enc);
            }
            catch (System.IO.FileNotFoundException ex)
            {
                string msg = "フォルダが見つかりませんでした。\r\n\r\n" + ex.Message;
                return;
            }
            catch (System.IO.IOException ex)
            {
                string msg = "ファイルがロックされている可能性があります。\r\n\r\n" + ex.Message;
                return;
            }
            catch (System.UnauthorizedAccessException ex)
            {
                string msg = "必要なアクセス許可がありません。\r\n\r\n" + ex.Message;
                return;
            }

            try
            {
                sw.WriteLine( "<html lang=\"ja-JP\">" );
                sw.WriteLine( "<head>" );
                sw.WriteLine( "<title>一覧画面データ</title>" );
                sw.WriteLine( "<body>" );
                sw.WriteLine( "<table border=\"0.1\" height=\"130\" cellspacing=\"1\" cellpadding=\"5\" bgcolor=\"#808080\">" );
                sw.WriteLine( "<col width=\"225\"><col width=\"120\"><col width=\"120\"><col width=\"120\">" );
                sw.WriteLine( "<col width=\"120\"><col width=\"160\"><col width=\"80\"><col width=\"100\"><col width=\"110\">" );
                sw.WriteLine( "<tr align=\"center\" bgcolor=\"#BCC4DE\">" );

                string[] columns = { "送信器名", "日付", "温度/電圧", "湿度/変換値", "積算値", "警　報", "収録状態", "通　信", "電源" };
                for( int i = 0; i < columns.Length; i++ )
                {
                    sw.WriteLine( "<td>" + columns[i] + "</td>" );
                }
                sw.WriteLine( "</tr>" );

                string htmlcellcolor = string.Format( "#{0:X2}{1:X2}{2:X2}", Color.White.R, Color.White.G, Color.White.B );
                string htmlcolor = string.Format( "#{0:X2}{1:X2}{2:X2}", Color.Black.R, Color.Black.G, Color.Black.B );

                TransmitterData[] transmitter = m_data.Transmitter;

                for( int row = 0; row < dgvItiran.Rows.Count; row++ )
                {
                    sw.WriteLine("<tr align=\"center\" bgcolor=\"#ffffff\" height=\"35\">");

                    for( int col = 0; col < dgvItiran.Columns.Count; col++ )
                    {
                        // 送信器名
                        if( col == 0 )
                        {
                            Color color = m_data.Group[transmitter[row].GroupNo-1].GroupColor;
                            htmlcellcolor = string.Format("#{0:X2}{1:X2}{2:X2}", color.R, color.G, color.B );
                            sw.WriteLine("<td bgcolor=\"" + htmlcellcolor + "\">" + dgvItiran.Rows[row].Cells[col].Value.ToString() + "</td>");
                        }
                        else if( col == 1 )
                        {
                            if( dgvItiran.Rows[row].Cells[col].Value != null)
                                sw.WriteLine("<td>" + dgvItiran.Rows[row].Cells[col].Value.ToString() + "</td>");
                            else
                                sw.WriteLine("<td></td>");
                        }
                        else if( col == 2 || col == 3 || col == 4 )
                        {
                            htmlcellcolor = string.Format( "#{0:X2}{1:X2}{2:X2}", Color.White.R, Color.White.G, Color.White.B );
                            htmlcolor = string.Format( "#{0:X2}{1:X2}{2:X2}", Color.Black.R, Color.Black.G, Color.Black.B );

                            if( dgvItiran.Rows[row].Cells[col].Value != null )
                            {
                                string[] spl = { string.Empty };
                                if( col == 2 || col == 3 )
                                {
                                    if( dgvItiran.Rows[row].Cells[10 + col - 2].Value != null )
                                        spl[0] = dgvItiran.Rows[row].Cells[10 + col - 2].Value.ToString();
                                    else
                                        spl[0] = string.Empty;
                                }
                                else
                                    spl[0] = "℃・Day";

                                string[] str = dgvItiran.Rows[row].Cells[col].Value.ToString().Split(spl, StringSplitOptions.None);

                                if (str.Length == 0)
                                    continue;

                                Color color = dgvItiran.Rows[row].Cells[col].Style.BackColor;
                                htmlcellcolor = string.Format( "#{0:X2}{1:X2}{2:X2}", color.R, color.G, color.B );

                                if (str[0] != string.Empty)
                                    sw.WriteLine("<td bgcolor=\"" + htmlcellcolor + "\">" + str[0] + spl[0] + "</td>");
                                else
                                    sw.WriteLine("<td bgcolor=\"" + htmlcellcolor + "\"></td>");
                            }
                            else
                                sw.WriteLine("<td></td>");
                        }
                        else if( col == 5 )
                        {
                            if( dgvItiran.Rows[row].Cells[col].Value != null )
                            {
                                string tip = dgvItiran.Rows[row].Cells[col].ToolTipText;
                                htmlcellcolor = string.Format( "#{0:X2}{1:X2}{2:X2}", Color.White.R, Color.White.G, Color.White.B );
                                htmlcolor = string.Format( "#{0:X2}{1:X2}{2:X2}", Color.Red.R, Color.Red.G, Color.Red.B );
                                sw.WriteLine( "<td bgcolor=\"" + htmlcellcolor + "\" style=\"color:" + htmlcolor + "\"\" title=\"" + tip + "\">" + dgvItiran.Rows[row].Cells[col].Value.ToString() + "</td>" );
                            }
                            else
                                sw.WriteLine("<td></td>");
                        }
                        else if( col == 6 )
                        {
                            switch( transmitter[row].Info.Recording )
                            {
                                case 1: sw.WriteLine( "<td>収録中</td>" ); break;
                                case 2: sw.WriteLine( "<td>収録停止中</td>" ); break;
                                default:
                                    htmlcellcolor = string.Format( "#{0:X2}{1:X2}{2:X2}", Color.Gray.R, Color.Gray.G, Color.Gray.B );
                                    sw.WriteLine( "<td bgcolor=\"" + htmlcellcolor + "\"></td>" ); break;
                            }
                        }
                        else if (col == 7)
                        {
                            if (transmitter[row].Info.Denpa != -1)
                                sw.WriteLine("<td>" + "電波強度" + transmitter[row].Info.Denpa.ToString() + "</td>");
                            else
                                sw.WriteLine( "<td></td>" );
                        }
                        else if (col == 8)
                        {
                            if (transmitter[row].Info.IsACConn == true)
                                sw.WriteLine("<td>AC電源接続</td>");
                            else if (transmitter[row].Info.Battery != -1)
                            {
                                if (transmitter[row].Info.Battery == 15 || transmitter[row].Info.Battery == 14)
                                    sw.WriteLine("<td>AC電源接続無し</td>");
                                else
                                    sw.WriteLine("<td>" + "電池残量" + transmitter[row].Info.Battery.ToString() + "</td>");
                            }
                            else
                                sw.WriteLine("<td></td>");
                        }
                    }
                    sw.WriteLine( "</tr>" );
                }
                sw.WriteLine( "</table>" );
                sw.WriteLine( "</body>" );

                sw.WriteLine( "<script type=\"text/javascript\" charset=\"Shift_JIS\">" );
                sw.WriteLine( "setTimeout(\"location.reload()\", 1000 * 60);" );
                sw.WriteLine( "</script>" );
                
                sw.WriteLine( "</html>" );

                sw.Close();

                string lastFolderPath = System.IO.Path.GetDirectoryName(path);
            }
            catch (Exception ex)
            {
                m_debug.DebugLog("WriteItiranHtml", ex);
            }
            finally
            {
                sw.Dispose();
            }
        }

        /// <summary>
        /// グループ毎に送信器の表示を切り替えるボタンの処理
        /// </summary>
        private void btnGroup_Click( object sender, EventArgs e )
        {
            Button btn = (Button)sender;

            int group = Convert.ToInt16(btn.Name.Replace( "btnGroup", "" )) - 1;

            m_ongroup[group] = !m_ongroup[group];

            if( m_ongroup[group] )
                btn.BackColor = m_data.Group[group].GroupColor;
            else
                btn.BackColor = System.Drawing.SystemColors.Control;

            GroupGridVisible( m_ongroup[group], group + 1 );
        }

        /// <summary>
        /// 測定値/積算値表示切り替え
        /// </summary>
        private void btnCHValue_Click( object sender, EventArgs e )
        {
            AddDataGridVisible();
        }

        /// <summary>
        /// ヘッダー部分を描画します
        /// </summary>
        private void dgvItiran_CellPainting( object sender, DataGridViewCellPaintingEventArgs e )
        {
            //行ヘッダーは描画しない
            if( e.RowIndex == -1 && e.ColumnIndex > -1 )
            {
                e.PaintBackground( e.CellBounds, false );
                System.Drawing.Rectangle rect = e.CellBounds;
                rect.Y += e.CellBounds.Height / 2;
                rect.Height = e.CellBounds.Height / 2;
                e.PaintContent( rect );
                e.Handled = true;
            }
        }

        public void UpdateDateFlag()
        {
            TransmitterData[] transmitter = m_data.Transmitter;

            for( int i = 0; i < transmitter.Length; i++ )
            {
                if( dgvItiran.Rows.Count < i + 1 )
                    break;

                if( transmitter[i].Status.IsMonitor)
                    this.dgvItiran.Rows[i].Cells[1].Style.BackColor = System.Drawing.Color.Orange;
                else
                    this.dgvItiran.Rows[i].Cells[1].Style.BackColor = System.Drawing.Color.White;
            }
        }

        /// <summary>
        /// 一覧画面の送信器データを更新
        /// </summary>
        /// <param name="isterminalcount">端末の台数を更新する場合はtrue、データのみの更新にする場合はfalse</param>
        public void UpdateDateData( bool isterminalcount )
        {
            ReceiverData[] receiver = m_data.Receiver;
            TransmitterData[] transmitter = m_data.Transmitter;

            // 端末数変更・・・
            if( dgvItiran.Rows.Count != transmitter.Length )
                isterminalcount = true;

            if( isterminalcount )
                this.dgvItiran.Rows.Clear();

            string status_message = string.Empty;

            try
            {
                for( int i = 0; i < transmitter.Length; i++ )
                {
                    // 行追加
                    if( isterminalcount )
                        dgvItiran.Rows.Add();

                    if( this.dgvItiran.Rows.Count <= 0 )
                        return;

                    // 以降データ更新

                    // 送信器ID
                    status_message = string.Empty;
                    dgvItiran.Rows[i].Cells[0].Value = p_MenuForm.TransmitterIDMessage( transmitter[i] );

                    // 日時
                    DateTime startdate;
                    DateTime enddate;
                    DateTime date;

                    CHData[] ch;

                    if( transmitter[i].Monitor.EndDate > transmitter[i].Warning.EndDate )
                    {
                        startdate = transmitter[i].Monitor.StartDate;
                        enddate = transmitter[i].Monitor.EndDate;
                        ch = transmitter[i].Monitor.GetChs();
                    }
                    else
                    {
                        startdate = transmitter[i].Warning.StartDate;
                        enddate = transmitter[i].Warning.EndDate;
                        ch = transmitter[i].Warning.GetChs();
                    }

                    date = new DateTime();

                    if( date.CompareTo( startdate ) != 0 )
                        dgvItiran.Rows[i].Cells[1].Value = enddate.ToString( "MM/dd HH:mm" );
                    else
                        dgvItiran.Rows[i].Cells[1].Value = string.Empty;

                    // 警報文字色は赤で固定（送信器単品から）
                    dgvItiran.Rows[i].Cells[5].Style.ForeColor = System.Drawing.Color.Red;

                    int enabledCount = 0;

                    for( int j = 0; j < ch.Length; j++ )
                    {
                        int index = 0;

                        if( transmitter[i].Type == 5 || transmitter[i].Type == 21 )
                        {
                            if( j == 0 && ch[j].Unit == "V")
                                index = 2;
                            else
                                index = 3;
                        }
                        else
                        {
                            if( ch[j].Unit == "℃" )
                            {
                                index = 2;
                            }
                            else
                            {
                                index = 3;

                                if( ch[j].Unit == string.Empty && j == 0 )
                                    index = 2;
                            }
                        }

                        if( ch[j].Enabled )
                        {
                            dgvItiran.Rows[i].Cells[index].Value = p_MenuForm.ParametersChange( ch[j].NearValue, ch[j].Decimal, ch[j].Unit );
                            dgvItiran.Rows[i].Cells[index + 8].Value = ch[j].Unit;

                            string typeview = string.Empty;

                            if( j == 0 )
                                typeview = transmitter[i].Info.WarningTypeCH1;
                            else if( j == 1 )
                                typeview = transmitter[i].Info.WarningTypeCH2;
                            
                            if( typeview != string.Empty )
                            {
                                dgvItiran.Rows[i].Cells[index].ToolTipText = "警報発生\n" + typeview;
                                dgvItiran.Rows[i].Cells[index].Style.BackColor = System.Drawing.Color.Red;
                                status_message = "測定";
                            }
                            else
                            {
                                dgvItiran.Rows[i].Cells[index].ToolTipText = string.Empty;
                                dgvItiran.Rows[i].Cells[index].Style.BackColor = System.Drawing.Color.White;
                            }

                            enabledCount++;
                        }
                        else
                        {
                            dgvItiran.Rows[i].Cells[index].Value = string.Empty;
                            dgvItiran.Rows[i].Cells[index].Style.BackColor = System.Drawing.Color.Gray;
                        }

                        // 積算値の表示
                        if( transmitter[i].Type == 5 || transmitter[i].Type == 21 )
                        {
                            if( ch[j].Unit == "V")
                            {
                                dgvItiran.Rows[i].Cells[4].Value = string.Empty;
                                dgvItiran.Rows[i].Cells[4].Style.BackColor = System.Drawing.Color.Gray;
                            }
                        }
                        else
                        {
                            if( ch[j].Unit == "℃")
                            {
                                dgvItiran.Rows[i].Cells[4].Value = p_MenuForm.ParametersChangeAdd( ch[j].AdditionValue, ch[j].Decimal, ch[j].Unit );
                                dgvItiran.Rows[i].Cells[4].Style.BackColor = System.Drawing.Color.White;
                            }
                        }
                    }

                    if( enabledCount >= 2 )
                    {
                        for( int j = 0; j < ch.Length; j++ )
                        {
                            int index = 0;
                            if( ch[j].Unit == "℃" )
                                index = 2;
                            else
                            {
                                index = 3;

                                if( ch[j].Unit == string.Empty && j == 0 )
                                    index = 2;
                            }

                            string back = dgvItiran.Rows[i].Cells[index].Value.ToString();

                            if( ch[j].Unit == "%RH" && back != "↑↑↑" && back != "↓↓↓" && back != "ERR" && back != "---" && ch[j].NearValue > 100 )
                            {
                                dgvItiran.Rows[i].Cells[index].Value = "---";
                                back = "---";
                            }

                            if( ch[j].Unit != "V" )
                            {
                                if( dgvItiran.Rows[i].Cells[j + 2].Value != null )
                                {
                                    if( back == "---" && dgvItiran.Rows[i].Cells[j + 2].Value.ToString() != "---" )
                                        dgvItiran.Rows[i].Cells[j + 2].Value = back;
                                }
                                else
                                    dgvItiran.Rows[i].Cells[j + 2].Value = string.Empty;
                            }
                        }
                    }

                    if( transmitter[i].Status.IsLossLogData )
                    {
                        if( status_message != string.Empty )
                            status_message += "/";

                        status_message += "欠損";
                    }

                    if (transmitter[i].Info.WarningAbnormal != string.Empty)
                    {
                        if (status_message != string.Empty)
                            status_message += "/";
                        status_message += "機器";
                        dgvItiran.Rows[i].Cells[5].ToolTipText = "機器異常警報発生\n" + transmitter[i].Info.WarningAbnormal;
                    }
                    else
                    {
                        dgvItiran.Rows[i].Cells[5].ToolTipText = string.Empty;
                    }

                    dgvItiran.Rows[i].Cells[5].Value = status_message;

                    short sdenpa = transmitter[i].Info.Denpa;

                    ExTreeNode parent = p_MenuForm.TransmitterNodeSearch(transmitter[i]);

                    if( parent.Parent != null )
                    {
                        ExTreeNode node = (ExTreeNode)parent.Parent;

                        while( node != null )
                        {
                            if( node.SelectedImageIndex != TerminalKind.TRANSMITTER )
                                break;

                            if( node.Transmitter.Info.Denpa < sdenpa )
                                sdenpa = node.Transmitter.Info.Denpa;

                            node = (ExTreeNode)node.Parent;
                        }
                        
                        transmitter[i].Info.DispDenpa = sdenpa;
                    }

                    int w = 46;
                    int h = 39;

                    if( sdenpa > 0 )
                    {
                        switch( transmitter[i].Info.Recording )
                        {
                            case 1:
                                Bitmap img_on = new Bitmap(PrinoFen.Properties.Resources.収録中, w, h);
                                this.dgvItiran.Rows[i].Cells[6].Value = img_on;
                                this.dgvItiran.Rows[i].Cells[6].Style.BackColor = System.Drawing.Color.White;
                                break;
                            case 2:
                                Bitmap img_off = new Bitmap(PrinoFen.Properties.Resources.収録停止中, w, h);
                                this.dgvItiran.Rows[i].Cells[6].Value = img_off;
                                this.dgvItiran.Rows[i].Cells[6].Style.BackColor = System.Drawing.Color.White;
                                break;
                            default:
                                this.dgvItiran.Rows[i].Cells[6].Value = null;
                                this.dgvItiran.Rows[i].Cells[6].Style.BackColor = System.Drawing.Color.Gray;
                                break;
                        }
                    }
                    else
                    {
                        this.dgvItiran.Rows[i].Cells[6].Value = null;
                        this.dgvItiran.Rows[i].Cells[6].Style.BackColor = System.Drawing.Color.White;
                    }

                    w = 45;
                    h = 28;
                    
                    switch( sdenpa )
                    {
                        case 0: this.dgvItiran.Rows[i].Cells[7].Value = new System.Drawing.Bitmap( PrinoFen.Properties.Resources.bmp_アンテナ_バツ, w, h ); break;
                        case 1: this.dgvItiran.Rows[i].Cells[7].Value = new System.Drawing.Bitmap( PrinoFen.Properties.Resources.bmp_アンテナ_0, w, h ); break;
                        case 2: this.dgvItiran.Rows[i].Cells[7].Value = new System.Drawing.Bitmap( PrinoFen.Properties.Resources.bmp_アンテナ_1, w, h ); break;
                        case 3: this.dgvItiran.Rows[i].Cells[7].Value = new System.Drawing.Bitmap( PrinoFen.Properties.Resources.bmp_アンテナ_2, w, h ); break;
                        case 4: this.dgvItiran.Rows[i].Cells[7].Value = new System.Drawing.Bitmap( PrinoFen.Properties.Resources.bmp_アンテナ_3, w, h ); break;
                        default: this.dgvItiran.Rows[i].Cells[7].Value = null; break;
                    }

                    w = 52;
                    h = 32;

                    if (sdenpa > 0)
                    {
                        if (transmitter[i].Info.IsACConn == true)
                        {
                            h += 12;
                            this.dgvItiran.Rows[i].Cells[8].Value = new System.Drawing.Bitmap(PrinoFen.Properties.Resources.AC電源, w, h);
                        }
                        else
                        {
                            switch (transmitter[i].Info.Battery)
                            {
                                case 0: this.dgvItiran.Rows[i].Cells[8].Value = new System.Drawing.Bitmap(PrinoFen.Properties.Resources.電池_X, w, h); break;
                                case 1: this.dgvItiran.Rows[i].Cells[8].Value = new System.Drawing.Bitmap(PrinoFen.Properties.Resources.電池_0, w, h); break;
                                case 2: this.dgvItiran.Rows[i].Cells[8].Value = new System.Drawing.Bitmap(PrinoFen.Properties.Resources.電池_1, w, h); break;
                                case 3: this.dgvItiran.Rows[i].Cells[8].Value = new System.Drawing.Bitmap(PrinoFen.Properties.Resources.電池_2, w, h); break;
                                case 4: this.dgvItiran.Rows[i].Cells[8].Value = new System.Drawing.Bitmap(PrinoFen.Properties.Resources.電池_3, w, h); break;
                                case 14:
                                case 15:
                                    h += 12;
                                    this.dgvItiran.Rows[i].Cells[8].Value = new System.Drawing.Bitmap(PrinoFen.Properties.Resources.AC電源_バツ, w, h); break;
                                default: this.dgvItiran.Rows[i].Cells[8].Value = null; break;
                            }
                        }
                    }
                    else
                    {
                        this.dgvItiran.Rows[i].Cells[8].Value = null;
                    }

                    dgvItiran.Rows[i].Cells[9].Value = transmitter[i].GroupNo;

                    dgvItiran.Rows[i].Cells[0].Style.BackColor = m_data.Group[transmitter[i].GroupNo - 1].GroupColor;
                    this.GroupRowsVisible( i, m_ongroup[transmitter[i].GroupNo - 1], transmitter[i].GroupNo);

                    dgvItiran.ClearSelection();
                }

                ThreadDB thDB = new ThreadDB();
                thDB.ItiranDataUpdateThread( transmitter );
            }
            catch (Exception e)
            {
                clsDebugLog debug = new clsDebugLog();
                debug.DebugLog("UpdateDateData ( _transmitter = " + transmitter.Length + " _  this.dgvItiran.Rows.Count = " + this.dgvItiran.Rows.Count.ToString() + ")", e);
            }

            btnGroup1.Text = m_data.Group[0].GroupName;
            btnGroup2.Text = m_data.Group[1].GroupName;
            btnGroup3.Text = m_data.Group[2].GroupName;
            btnGroup4.Text = m_data.Group[3].GroupName;
            btnGroup5.Text = m_data.Group[4].GroupName;
            btnGroup6.Text = m_data.Group[5].GroupName;
            btnGroup7.Text = m_data.Group[6].GroupName;
            btnGroup8.Text = m_data.Group[7].GroupName;
            btnGroup9.Text = m_data.Group[8].GroupName;
            btnGroup10.Text = m_data.Group[9].GroupName;
            btnGroup11.Text = m_data.Group[10].GroupName;
            btnGroup12.Text = m_data.Group[11].GroupName;

            btnGroup1.BackColor = m_data.Group[0].GroupColor;
            btnGroup2.BackColor = m_data.Group[1].GroupColor;
            btnGroup3.BackColor = m_data.Group[2].GroupColor;
            btnGroup4.BackColor = m_data.Group[3].GroupColor;
            btnGroup5.BackColor = m_data.Group[4].GroupColor;
            btnGroup6.BackColor = m_data.Group[5].GroupColor;
            btnGroup7.BackColor = m_data.Group[6].GroupColor;
            btnGroup8.BackColor = m_data.Group[7].GroupColor;
            btnGroup9.BackColor = m_data.Group[8].GroupColor;
            btnGroup10.BackColor = m_data.Group[9].GroupColor;
            btnGroup11.BackColor = m_data.Group[10].GroupColor;
            btnGroup12.BackColor = m_data.Group[11].GroupColor;
        }

        private static bool HasString(string target, string word)
        {
            if (word == "")
            {
                return false;
            }
            if (target.IndexOf(word) >= 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 測定値もしくは積算値が表示されるように切り替える
        /// </summary>
        private void AddDataGridVisible()
        {
            if( this.btnCHValue.Text == "測定値の表示" )
            {
                this.dgvItiran.Columns["colCH1"].Visible = true;
                this.dgvItiran.Columns["colCH2"].Visible = true;
                this.dgvItiran.Columns["col積算値"].Visible = false;
                this.btnCHValue.Text = "積算値の表示";
                this.btnCHValue.BackColor = System.Drawing.Color.LavenderBlush;
            }
            else
            {
                this.dgvItiran.Columns["colCH1"].Visible = false;
                this.dgvItiran.Columns["colCH2"].Visible = false;
                this.dgvItiran.Columns["col積算値"].Visible = true;
                this.btnCHValue.Text = "測定値の表示";
                this.btnCHValue.BackColor = System.Drawing.Color.AliceBlue;
            }
        }

        /// <summary>
        /// 送信器のグループで表示を切り替えます
        /// </summary>
        private void GroupGridVisible( bool ongroup, int group )
        {
            for( int i = 0; i < dgvItiran.RowCount; i++ )
            {
                GroupRowsVisible( i, ongroup, group );
            }
        }

        private void GroupRowsVisible( int index, bool ongroup, int group )
        {
            if( Convert.ToInt32(dgvItiran.Rows[index].Cells[9].Value) == group )
            {
                if( !ongroup )
                {
                    dgvItiran.Rows[index].Visible = false;
                }
                else
                {
                    dgvItiran.Rows[ index ].Visible = true;
                }
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.pnGroup = new System.Windows.Forms.Panel();
            this.btnGroup9 = new System.Windows.Forms.Button();
            this.btnGroup12 = new System.Windows.Forms.Button();
            this.btnGroup11 = new System.Windows.Forms.Button();
            this.btnGroup10 = new System.Windows.Forms.Button();
            this.btnGroup8 = new System.Windows.Forms.Button();
            this.btnGroup7 = new System.Windows.Forms.Button();
            this.btnGroup3 = new System.Windows.Forms.Button();
            this.btnGroup6 = new System.Windows.Forms.Button();
            this.btnGroup5 = new System.Windows.Forms.Button();
            this.btnGroup4 = new System.Windows.Forms.Button();
            this.btnGroup2 = new System.Windows.Forms.Button();
            this.btnGroup1 = new System.Windows.Forms.Button();
            this.picRead = new System.Windows.Forms.PictureBox();
            this.dgvItiran = new PrinoFen.DispDataGridView();
            this.col送信器名 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col日付 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCH1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCH2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col積算値 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col警報 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col収録状態 = new System.Windows.Forms.DataGridViewImageColumn();
            this.col通信 = new System.Windows.Forms.DataGridViewImageColumn();
            this.col電池 = new System.Windows.Forms.DataGridViewImageColumn();
            this.colGoup = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col単位1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col単位2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.statuslabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnCHValue = new System.Windows.Forms.Button();
            this.pnGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picRead)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvItiran)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnGroup
            // 
            this.pnGroup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pnGroup.BackColor = System.Drawing.Color.LightSkyBlue;
            this.pnGroup.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnGroup.Controls.Add(this.btnGroup9);
            this.pnGroup.Controls.Add(this.btnGroup12);
            this.pnGroup.Controls.Add(this.btnGroup11);
            this.pnGroup.Controls.Add(this.btnGroup10);
            this.pnGroup.Controls.Add(this.btnGroup8);
            this.pnGroup.Controls.Add(this.btnGroup7);
            this.pnGroup.Controls.Add(this.btnGroup3);
            this.pnGroup.Controls.Add(this.btnGroup6);
            this.pnGroup.Controls.Add(this.btnGroup5);
            this.pnGroup.Controls.Add(this.btnGroup4);
            this.pnGroup.Controls.Add(this.btnGroup2);
            this.pnGroup.Controls.Add(this.btnGroup1);
            this.pnGroup.Location = new System.Drawing.Point(5, 598);
            this.pnGroup.Name = "pnGroup";
            this.pnGroup.Size = new System.Drawing.Size(637, 70);
            this.pnGroup.TabIndex = 11;
            // 
            // btnGroup9
            // 
            this.btnGroup9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))));
            this.btnGroup9.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnGroup9.Location = new System.Drawing.Point(215, 33);
            this.btnGroup9.Name = "btnGroup9";
            this.btnGroup9.Size = new System.Drawing.Size(100, 32);
            this.btnGroup9.TabIndex = 12;
            this.btnGroup9.Text = "グループ9";
            this.btnGroup9.UseMnemonic = false;
            this.btnGroup9.UseVisualStyleBackColor = false;
            this.btnGroup9.Click += new System.EventHandler(this.btnGroup_Click);
            // 
            // btnGroup12
            // 
            this.btnGroup12.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btnGroup12.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnGroup12.Location = new System.Drawing.Point(529, 33);
            this.btnGroup12.Name = "btnGroup12";
            this.btnGroup12.Size = new System.Drawing.Size(100, 32);
            this.btnGroup12.TabIndex = 15;
            this.btnGroup12.Text = "グループ12";
            this.btnGroup12.UseMnemonic = false;
            this.btnGroup12.UseVisualStyleBackColor = false;
            this.btnGroup12.Click += new System.EventHandler(this.btnGroup_Click);
            // 
            // btnGroup11
            // 
            this.btnGroup11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.btnGroup11.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnGroup11.Location = new System.Drawing.Point(425, 33);
            this.btnGroup11.Name = "btnGroup11";
            this.btnGroup11.Size = new System.Drawing.Size(100, 32);
            this.btnGroup11.TabIndex = 14;
            this.btnGroup11.Text = "グループ11";
            this.btnGroup11.UseMnemonic = false;
            this.btnGroup11.UseVisualStyleBackColor = false;
            this.btnGroup11.Click += new System.EventHandler(this.btnGroup_Click);
            // 
            // btnGroup10
            // 
            this.btnGroup10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.btnGroup10.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnGroup10.Location = new System.Drawing.Point(320, 33);
            this.btnGroup10.Name = "btnGroup10";
            this.btnGroup10.Size = new System.Drawing.Size(100, 32);
            this.btnGroup10.TabIndex = 13;
            this.btnGroup10.Text = "グループ10";
            this.btnGroup10.UseMnemonic = false;
            this.btnGroup10.UseVisualStyleBackColor = false;
            this.btnGroup10.Click += new System.EventHandler(this.btnGroup_Click);
            // 
            // btnGroup8
            // 
            this.btnGroup8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.btnGroup8.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnGroup8.Location = new System.Drawing.Point(109, 33);
            this.btnGroup8.Name = "btnGroup8";
            this.btnGroup8.Size = new System.Drawing.Size(100, 32);
            this.btnGroup8.TabIndex = 11;
            this.btnGroup8.Text = "グループ8";
            this.btnGroup8.UseMnemonic = false;
            this.btnGroup8.UseVisualStyleBackColor = false;
            this.btnGroup8.Click += new System.EventHandler(this.btnGroup_Click);
            // 
            // btnGroup7
            // 
            this.btnGroup7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnGroup7.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnGroup7.Location = new System.Drawing.Point(3, 33);
            this.btnGroup7.Name = "btnGroup7";
            this.btnGroup7.Size = new System.Drawing.Size(100, 32);
            this.btnGroup7.TabIndex = 10;
            this.btnGroup7.Text = "グループ7";
            this.btnGroup7.UseMnemonic = false;
            this.btnGroup7.UseVisualStyleBackColor = false;
            this.btnGroup7.Click += new System.EventHandler(this.btnGroup_Click);
            // 
            // btnGroup3
            // 
            this.btnGroup3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnGroup3.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnGroup3.Location = new System.Drawing.Point(215, 1);
            this.btnGroup3.Name = "btnGroup3";
            this.btnGroup3.Size = new System.Drawing.Size(100, 32);
            this.btnGroup3.TabIndex = 6;
            this.btnGroup3.Text = "グループ3";
            this.btnGroup3.UseMnemonic = false;
            this.btnGroup3.UseVisualStyleBackColor = false;
            this.btnGroup3.Click += new System.EventHandler(this.btnGroup_Click);
            // 
            // btnGroup6
            // 
            this.btnGroup6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnGroup6.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnGroup6.Location = new System.Drawing.Point(529, 1);
            this.btnGroup6.Name = "btnGroup6";
            this.btnGroup6.Size = new System.Drawing.Size(100, 32);
            this.btnGroup6.TabIndex = 9;
            this.btnGroup6.Text = "グループ6";
            this.btnGroup6.UseMnemonic = false;
            this.btnGroup6.UseVisualStyleBackColor = false;
            this.btnGroup6.Click += new System.EventHandler(this.btnGroup_Click);
            // 
            // btnGroup5
            // 
            this.btnGroup5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnGroup5.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnGroup5.Location = new System.Drawing.Point(425, 1);
            this.btnGroup5.Name = "btnGroup5";
            this.btnGroup5.Size = new System.Drawing.Size(100, 32);
            this.btnGroup5.TabIndex = 8;
            this.btnGroup5.Text = "グループ5";
            this.btnGroup5.UseMnemonic = false;
            this.btnGroup5.UseVisualStyleBackColor = false;
            this.btnGroup5.Click += new System.EventHandler(this.btnGroup_Click);
            // 
            // btnGroup4
            // 
            this.btnGroup4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.btnGroup4.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnGroup4.Location = new System.Drawing.Point(320, 1);
            this.btnGroup4.Name = "btnGroup4";
            this.btnGroup4.Size = new System.Drawing.Size(100, 32);
            this.btnGroup4.TabIndex = 7;
            this.btnGroup4.Text = "グループ4";
            this.btnGroup4.UseMnemonic = false;
            this.btnGroup4.UseVisualStyleBackColor = false;
            this.btnGroup4.Click += new System.EventHandler(this.btnGroup_Click);
            // 
            // btnGroup2
            // 
            this.btnGroup2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btnGroup2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnGroup2.Location = new System.Drawing.Point(109, 1);
            this.btnGroup2.Name = "btnGroup2";
            this.btnGroup2.Size = new System.Drawing.Size(100, 32);
            this.btnGroup2.TabIndex = 5;
            this.btnGroup2.Text = "グループ2";
            this.btnGroup2.UseMnemonic = false;
            this.btnGroup2.UseVisualStyleBackColor = false;
            this.btnGroup2.Click += new System.EventHandler(this.btnGroup_Click);
            // 
            // btnGroup1
            // 
            this.btnGroup1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.btnGroup1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnGroup1.Location = new System.Drawing.Point(3, 1);
            this.btnGroup1.Name = "btnGroup1";
            this.btnGroup1.Size = new System.Drawing.Size(100, 32);
            this.btnGroup1.TabIndex = 4;
            this.btnGroup1.Text = "グループ1";
            this.btnGroup1.UseMnemonic = false;
            this.btnGroup1.UseVisualStyleBackColor = false;
            this.btnGroup1.Click += new System.EventHandler(this.btnGroup_Click);
            // 
            // picRead
            // 
            this.picRead.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.picRead.Location = new System.Drawing.Point(818, 602);
            this.picRead.Name = "picRead";
            this.picRead.Size = new System.Drawing.Size(170, 60);
            this.picRead.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picRead.TabIndex = 12;
            this.picRead.TabStop = false;
            this.picRead.Visible = false;
            this.picRead.Paint += new System.Windows.Forms.PaintEventHandler(this.picRead_Paint);
            // 
            // dgvItiran
            // 
            this.dgvItiran.AllowUserToAddRows = false;
            this.dgvItiran.AllowUserToDeleteRows = false;
            this.dgvItiran.AllowUserToResizeColumns = false;
            this.dgvItiran.AllowUserToResizeRows = false;
            this.dgvItiran.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvItiran.BackgroundColor = System.Drawing.SystemColors.ControlLight;
            this.dgvItiran.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.LightSteelBlue;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvItiran.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvItiran.ColumnHeadersHeight = 30;
            this.dgvItiran.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvItiran.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.col送信器名,
            this.col日付,
            this.colCH1,
            this.colCH2,
            this.col積算値,
            this.col警報,
            this.col収録状態,
            this.col通信,
            this.col電池,
            this.colGoup,
            this.col単位1,
            this.col単位2});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvItiran.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvItiran.EnableHeadersVisualStyles = false;
            this.dgvItiran.Location = new System.Drawing.Point(0, 0);
            this.dgvItiran.MultiSelect = false;
            this.dgvItiran.Name = "dgvItiran";
            this.dgvItiran.ReadOnly = true;
            this.dgvItiran.RowHeadersVisible = false;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.dgvItiran.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvItiran.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.dgvItiran.RowTemplate.Height = 30;
            this.dgvItiran.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvItiran.Size = new System.Drawing.Size(993, 596);
            this.dgvItiran.TabIndex = 13;
            this.dgvItiran.TabStop = false;
            // 
            // col送信器名
            // 
            this.col送信器名.HeaderText = "送信器名";
            this.col送信器名.Name = "col送信器名";
            this.col送信器名.ReadOnly = true;
            this.col送信器名.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.col送信器名.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.col送信器名.Width = 230;
            // 
            // col日付
            // 
            this.col日付.HeaderText = "日付";
            this.col日付.Name = "col日付";
            this.col日付.ReadOnly = true;
            this.col日付.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.col日付.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.col日付.Width = 120;
            // 
            // colCH1
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colCH1.DefaultCellStyle = dataGridViewCellStyle4;
            this.colCH1.HeaderText = "温度/電圧";
            this.colCH1.Name = "colCH1";
            this.colCH1.ReadOnly = true;
            this.colCH1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colCH1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colCH1.Width = 120;
            // 
            // colCH2
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colCH2.DefaultCellStyle = dataGridViewCellStyle5;
            this.colCH2.HeaderText = "湿度/変換値";
            this.colCH2.Name = "colCH2";
            this.colCH2.ReadOnly = true;
            this.colCH2.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colCH2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colCH2.Width = 120;
            // 
            // col積算値
            // 
            this.col積算値.HeaderText = "積算値";
            this.col積算値.Name = "col積算値";
            this.col積算値.ReadOnly = true;
            this.col積算値.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.col積算値.Visible = false;
            this.col積算値.Width = 240;
            // 
            // col警報
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.col警報.DefaultCellStyle = dataGridViewCellStyle6;
            this.col警報.HeaderText = "警　報";
            this.col警報.Name = "col警報";
            this.col警報.ReadOnly = true;
            this.col警報.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.col警報.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.col警報.Width = 160;
            // 
            // col収録状態
            // 
            this.col収録状態.HeaderText = "収録状態";
            this.col収録状態.Name = "col収録状態";
            this.col収録状態.ReadOnly = true;
            this.col収録状態.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.col収録状態.Width = 80;
            // 
            // col通信
            // 
            this.col通信.HeaderText = "通　信";
            this.col通信.Name = "col通信";
            this.col通信.ReadOnly = true;
            this.col通信.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.col通信.Width = 70;
            // 
            // col電池
            // 
            this.col電池.HeaderText = "電　源";
            this.col電池.Name = "col電池";
            this.col電池.ReadOnly = true;
            this.col電池.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.col電池.Width = 70;
            // 
            // colGoup
            // 
            this.colGoup.HeaderText = "グループ";
            this.colGoup.Name = "colGoup";
            this.colGoup.ReadOnly = true;
            this.colGoup.Visible = false;
            // 
            // col単位1
            // 
            this.col単位1.HeaderText = "単位1";
            this.col単位1.Name = "col単位1";
            this.col単位1.ReadOnly = true;
            this.col単位1.Visible = false;
            // 
            // col単位2
            // 
            this.col単位2.HeaderText = "単位2";
            this.col単位2.Name = "col単位2";
            this.col単位2.ReadOnly = true;
            this.col単位2.Visible = false;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.statusStrip1.Location = new System.Drawing.Point(0, 670);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(993, 22);
            this.statusStrip1.TabIndex = 42;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // statuslabel1
            // 
            this.statuslabel1.AutoSize = false;
            this.statuslabel1.BorderStyle = System.Windows.Forms.Border3DStyle.RaisedOuter;
            this.statuslabel1.Name = "statuslabel1";
            this.statuslabel1.Size = new System.Drawing.Size(350, 17);
            this.statuslabel1.Text = "メッセージ1";
            this.statuslabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.panel1.BackColor = System.Drawing.Color.LightSkyBlue;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.btnCHValue);
            this.panel1.Location = new System.Drawing.Point(648, 598);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(164, 70);
            this.panel1.TabIndex = 44;
            // 
            // btnCHValue
            // 
            this.btnCHValue.BackColor = System.Drawing.Color.LavenderBlush;
            this.btnCHValue.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnCHValue.Location = new System.Drawing.Point(26, 6);
            this.btnCHValue.Name = "btnCHValue";
            this.btnCHValue.Size = new System.Drawing.Size(108, 54);
            this.btnCHValue.TabIndex = 10;
            this.btnCHValue.Text = "積算値の表示";
            this.btnCHValue.UseVisualStyleBackColor = false;
            this.btnCHValue.Click += new System.EventHandler(this.btnCHValue_Click);
            // 
            // frmItiran
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = false;
            this.ClientSize = new System.Drawing.Size(993, 692);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.pnGroup);
            this.Controls.Add(this.picRead);
            this.Controls.Add(this.dgvItiran);
            this.MinimumSize = new System.Drawing.Size(500, 300);
            this.Name = "frmItiran";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "一覧";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmItiran_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmItiran_FormClosed);
            this.Load += new System.EventHandler(this.frmItiran_Load);
            this.pnGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picRead)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvItiran)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox picRead;
        private DispDataGridView dgvItiran;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel statuslabel1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnGroup3;
        private System.Windows.Forms.Button btnGroup6;
        private System.Windows.Forms.Button btnGroup5;
        private System.Windows.Forms.Button btnGroup4;
        private System.Windows.Forms.Button btnGroup2;
        private System.Windows.Forms.Button btnGroup1;
        private System.Windows.Forms.Button btnGroup9;
        private System.Windows.Forms.Button btnGroup12;
        private System.Windows.Forms.Button btnGroup11;
        private System.Windows.Forms.Button btnGroup10;
        private System.Windows.Forms.Button btnGroup8;
        private System.Windows.Forms.Button btnGroup7;
        private System.Windows.Forms.Button btnCHValue;
        private System.Windows.Forms.Panel pnGroup;
        private System.Windows.Forms.DataGridViewTextBoxColumn col送信器名;
        private System.Windows.Forms.DataGridViewTextBoxColumn col日付;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCH1;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCH2;
        private System.Windows.Forms.DataGridViewTextBoxColumn col積算値;
        private System.Windows.Forms.DataGridViewTextBoxColumn col警報;
        private System.Windows.Forms.DataGridViewImageColumn col収録状態;
        private System.Windows.Forms.DataGridViewImageColumn col通信;
        private System.Windows.Forms.DataGridViewImageColumn col電池;
        private System.Windows.Forms.DataGridViewTextBoxColumn colGoup;
        private System.Windows.Forms.DataGridViewTextBoxColumn col単位1;
        private System.Windows.Forms.DataGridViewTextBoxColumn col単位2;

    }
}
