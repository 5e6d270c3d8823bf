/*
 * Copies a chosen file into the database through LogDataDb.FileBinaryUpdate, once or several
 * times. btnSaveFile_Click checks the path and the count, locks the inputs, and then takes one of
 * two routes. With rdoEle checked it starts FileBinaryUpdateThread on a new thread. Otherwise it
 * runs a Task that builds report-style names from the file name. In both cases the UI thread waits
 * in a DoEvents loop until the work ends, then unlocks the inputs and shows the outcome on
 * lblStatus.
 */
using System;
using System.IO;
using System.Data;
using System.Threading;
using System.Threading.Tasks;

namespace PrinoFen
{
    public partial class frmManualSaveEleRecord : PrinoFen.ctl.ChildForm
    {

        /// <summary>
        /// Shared with the worker thread: set true before FileBinaryUpdateThread starts and set
        /// false by it when its loop finishes, which ends the polling loop in btnSaveFile_Click.
        /// </summary>
        bool m_isFileBinaryUpdate = false;

        public frmManualSaveEleRecord()
        {
            InitializeComponent();
        }

        private void frmManualSaveEleRecord_Load(object sender, EventArgs e)
        {

        }

        private void btnSansyou_Click(object sender, EventArgs e)
        {
            clsFileDialog cFileDlg = new clsFileDialog();
            // The dialog opens at whatever the path box holds. The path it returns replaces the
            // box text.
            cFileDlg.p_InitialDirectory = this.txtElePath.Text;
            cFileDlg.p_Filter = "電子記録ファイル(*.mdes)|*.mdes";
            cFileDlg.p_CheckFileExists = false;
            cFileDlg.p_Title = "電子記録ファイルを選択してください";
            this.txtElePath.Text = cFileDlg.fnc_strOpenFile(this);
        }

        private void btnSaveFile_Click(object sender, EventArgs e)
        {
            LogDataDb _logdb = new LogDataDb();

            string _targetfilepath = txtElePath.Text;

            //コピーのPre作業
            FileInfo fi = new FileInfo(_targetfilepath);
            // If the file does not exist, the click does nothing and shows no message.
            if (fi.Exists)
            {
                int _num;
                // A count that is not an integer returns here, before any control is disabled.
                if (!int.TryParse(txtnum.Text, out _num))
                {
                    return;
                }

                this.lblStatus.Text = "ファイル保存中";
                this.lblStatus.ProgressText = "ファイル保存中";
                this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                this.lblStatus.BackColor = System.Drawing.Color.Orange;
                this.lblStatus.StartWatch(500);
                // The wait loops below call DoEvents, so these controls are disabled to keep the
                // user from editing or clicking again while the save runs.
                btnSansyou.Enabled = false;
                txtElePath.Enabled = false;
                txtnum.Enabled = false;
                btnSaveFile.Enabled = false;

                string _filename = Path.GetFileName(_targetfilepath);
                // Nothing in the rdoEle route sets this to false, so that route always reports
                // success.
                bool _saved = true;

                if (rdoEle.Checked)
                {
                    //ファイル登録
                    object[] parameter = new object[4] { _filename, _num, fi.Length, _targetfilepath };
                    m_isFileBinaryUpdate = true;
                    Thread _thread = new Thread(FileBinaryUpdateThread);                    
                    _thread.Start(parameter);

                    // Pumps messages until the worker clears the flag, so the form keeps
                    // repainting and the status label keeps updating.
                    while (m_isFileBinaryUpdate)
                    {
                        System.Windows.Forms.Application.DoEvents();                        
                        System.Threading.Thread.Sleep(1);
                    }
                }
                else
                {
                    // First report number. The task adds to it the number of rows already stored
                    // under the same name prefix.
                    int reportno = 1;

                    string _extension = string.Empty;
                    short _reporttype = 0;
                    short _reportformat = 0;
                    int _year = 0;
                    int _month = 0;
                    int _day = 0;

                    if (rdoDayReport.Checked)
                    {
                        _reporttype = 0;
                        _extension = "_0.mdes";
                    }
                    else
                    {
                        _reporttype = 1;
                        _extension = "_0.mdes";
                    }

                    // The output format is stored as 0 for graph, 1 for detailed list and 2 for
                    // summary.
                    if (rdoGraph.Checked)
                    {
                        _reportformat = 0;
                    }
                    else if (rdoDataList.Checked)
                    {
                        _reportformat = 1;
                    }
                    else if(rdoSummary.Checked)
                    {
                        _reportformat = 2;
                    }

                    // The first five underscore-separated parts, each followed by "_", become the
                    // prefix. Part 4 is parsed as yyyyMMdd for daily or yyyyMM for monthly.
                    string[] _parts = _filename.Split('_');
                    _filename = string.Empty;

                    for (int i = 0; i < _parts.Length; i++)
                    {
                        if(i < 5)
                        {
                            _filename = _filename + _parts[i] + "_";
                        }                        

                        if (i == 4)
                        {
                            //年月日
                            DateTime _dt = new DateTime();
                            string _conv_format = string.Empty;
                            if (_reporttype == 0)
                            {
                                _conv_format = "yyyyMMdd";
                            }
                            else if (_reporttype == 1)
                            {
                                _conv_format = "yyyyMM";
                            }

                            // If parsing fails, or part 4 is missing, year, month and day stay 0.
                            // A monthly parse gives day 1.
                            try
                            {
                                _dt = DateTime.ParseExact(_parts[i], _conv_format, null);
                                _year = _dt.Year;
                                _month = _dt.Month;
                                _day = _dt.Day;
                            }
                            catch(Exception e2)
                            {
                                
                            }
                        }

                    }

                    //ファイル登録
                    var task = Task.Run(() =>
                    {
                        // Example: if two rows match the prefix, reportno becomes 3. With _num 2
                        // the names are prefix+"03"+"_0.mdes", then prefix+"04"+"_0.mdes".
                        DataTable _dt = _logdb.FileNameCheck(_filename);
                        reportno += _dt.Rows.Count;

                        string _filename_temp = _filename + reportno.ToString("00") + _extension;
                        for (int j = 0; j < _num; j++)
                        {                        
                            _logdb.FileBinaryUpdate(_filename_temp, fi.Length, System.DateTime.Now, _reporttype, _reportformat, 0, _year, _month, _day, _targetfilepath);
                            _filename_temp = _filename + (reportno + (j+1)).ToString("00") + _extension;
                        }

                        return;
                    });

                    while (!task.IsCompleted)
                    {
                        System.Threading.Thread.Sleep(10);
                        System.Windows.Forms.Application.DoEvents();
                    }
                    // The task's Exception is set when FileNameCheck or FileBinaryUpdate throws,
                    // and that turns the status red.
                    _saved = task.Exception == null;
                }

                this.lblStatus.Text = _saved ? "ファイル保存を完了しました" : "ファイル保存に失敗しました";
                this.lblStatus.BackColor = _saved ? System.Drawing.Color.DodgerBlue : System.Drawing.Color.Red;
                this.lblStatus.StopWatch();

                btnSansyou.Enabled = true;
                txtElePath.Enabled = true;
                txtnum.Enabled = true;
                btnSaveFile.Enabled = true;
            }
        }

        /// <summary>
        /// Worker for the rdoEle route. It stores the file _num times with report type 255 and
        /// zeros for format and date.
        /// </summary>
        private void FileBinaryUpdateThread(object obj)
        {
            object[] parameter = (object[])obj;

            string _filename = parameter[0].ToString();
            int _num = Convert.ToInt32(parameter[1].ToString());
            // The file length is converted to int.
            int _size = Convert.ToInt32(parameter[2].ToString());
            string _path = parameter[3].ToString();

            string _filename_temp = _filename;
            LogDataDb _logdb = new LogDataDb();
            for (int i = 0; i < _num; i++)
            {
                _logdb.FileBinaryUpdate(_filename_temp, _size, System.DateTime.Now, 255, 0, 0, 0, 0, 0, _path);
                // Example: for "rec.mdes" with _num 3, the stored names are "rec.mdes",
                // "rec_1.mdes" and "rec_2.mdes".
                _filename_temp = _filename.Replace(".mdes", "") + "_" + (i + 1).ToString() + ".mdes";
            }
            m_isFileBinaryUpdate = false;
        }
    }
}
