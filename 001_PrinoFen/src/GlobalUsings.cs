// プロジェクト全体で using なしに使われている名前空間
global using ZensaNex;
global using PrinoFen.ds;
// LogDataDb.User.cs・LogDataDb.History.cs は using PrinoFen.ds; のもとで dsLogDataTableAdapters.～TableAdapter と書く
global using dsLogDataTableAdapters = PrinoFen.ds.dsLogDataTableAdapters;
// 送信器・受信器の状態（StatusData.Status）と受信器フラグは短い名前でも使われる
global using Status = StatusData.Status;
global using ReceiverFlag = PrinoFen.ReceiverData.ReceiverFlag;
