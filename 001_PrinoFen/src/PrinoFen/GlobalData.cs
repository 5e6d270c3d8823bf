/*
 * Holds the program-wide setting objects. The constructor calls Dispose to create an empty PC,
 * user and security object, twelve groups, and empty receiver and transmitter arrays, then adds
 * ten graphic screens that Dispose does not replace. Clone copies only references, so a clone
 * shares every array and object with its source until a property is reassigned.
 */
using System;
using System.IO;

namespace PrinoFen
{
    /// <summary>
    /// プログラム全体のデータ（PC設定、ユーザ、セキュリティ、グループ、グラフィック、受信器、送信器）
    /// </summary>
    public partial class GlobalData
    {
        #region "定数"
        /// <summary>グループ数</summary>
        private const int GROUP_NUM = 12;
        /// <summary>グラフィックモニタの画面数</summary>
        private const int GRAPHIC_NUM = 10;
        #endregion

        #region "public プロパティ"
        /// <summary>PC設定</summary>
        public PCData PC { get; set; }
        /// <summary>ログイン中のユーザ</summary>
        public UserData User { get; set; }
        /// <summary>セキュリティ設定</summary>
        public Security Security { get; set; }
        /// <summary>グループ（12グループ）</summary>
        public GroupData[] Group { get; set; }
        /// <summary>グラフィックモニタ（画面番号 - 1）</summary>
        public GraphicData[] Graphic { get; set; }
        /// <summary>受信器</summary>
        public ReceiverData[] Receiver { get; set; }
        /// <summary>全送信器</summary>
        public TransmitterData[] Transmitter { get; set; }
        /// <summary>FTP送信抽出日時（操作履歴）</summary>
        public DateTime DtFTPOpExtractTime { get; set; }
        /// <summary>FTP送信抽出日時（警報履歴）</summary>
        public DateTime DtFTPAlarmExtractTime { get; set; }
        /// <summary>電子記録ファイルの置き場（設定フォルダ。CreateFolder が作る）</summary>
        public string FileDirectry { get { return PC.DEFAULT_SETTINGPATH; } }
        /// <summary>SQL Server のバージョン（"SQL Server 2019" など）</summary>
        public string SQLserverVersion { get; set; } = string.Empty;
        #endregion

        // ==================================
        // コンストラクタ
        //
        // 引数 : なし
        // 戻り値 : なし
        // 備考 : 変数の初期化
        // ==================================
        public GlobalData()
        {
            // Dispose serves as the initializer here, so the reset state and the initial state are
            // the same.
            Dispose();
            Graphic = new GraphicData[GRAPHIC_NUM];
            for (int i = 0; i < Graphic.Length; i++)
            {
                Graphic[i] = new GraphicData();
            }
        }

        // ==================================
        // 破棄
        //
        // 引数 : なし
        // 戻り値 : なし
        // 備考 : PC、ユーザ、セキュリティ、グループ、受信器、送信器を初期状態に戻す。
        //        グラフィック、FTP抽出日時、SQL Server バージョンはそのまま
        // ==================================
        public void Dispose()
        {
            // Reassigning PC also changes FileDirectry, which reads its path from the current PC
            // object.
            PC = new PCData();
            User = new UserData();
            Security = new Security();
            Group = new GroupData[GROUP_NUM];
            for (int i = 0; i < Group.Length; i++)
            {
                Group[i] = new GroupData();
            }
            // Zero-length arrays rather than null let callers loop over Receiver and Transmitter
            // straight after a reset.
            Receiver = new ReceiverData[0];
            Transmitter = new TransmitterData[0];
        }

        // ==================================
        // コピー
        //
        // 引数 : なし
        // 戻り値 : <i>GlobalDataのオブジェクト</i>
        // 備考 : シャローコピー
        // ==================================
        public GlobalData Clone()
        {
            // MemberwiseClone copies references, so the clone's Group, Graphic, Receiver and
            // Transmitter are the same arrays. Changing an element through one object is seen
            // through the other, while assigning a new array to a property affects only that
            // object.
            return (GlobalData)MemberwiseClone();
        }

        // ==================================
        // フォルダ作成
        //
        // 引数 : pc PC設定
        // 戻り値 : なし
        // 備考 : 設定フォルダ（電子記録の置き場）と保存フォルダを作る
        // ==================================
        public void CreateFolder(PCData pc)
        {
            // The folders come from the pc argument, not the PC property;
            // Directory.CreateDirectory creates missing parent folders and does nothing for a
            // folder that already exists.
            Directory.CreateDirectory(pc.DEFAULT_SETTINGPATH);
            Directory.CreateDirectory(pc.DEFAULT_SAVEPATH);
        }
    }
}
